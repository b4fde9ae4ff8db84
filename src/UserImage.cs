/*
 * Plain holder for an image record, with a string ID, an image name, two names and a PublishTime.
 * It has no mapping or logic.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;

namespace WelmeTra
{
    public class UserImage
    {
        public string ID { set; get; }
        public string ImageName { set; get; }
        public string CName { set; get; }
        public string EName { set; get; }
        public DateTime PublishTime { set; get; }
    }
}
