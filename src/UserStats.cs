/*
 * Carries two counts, ImageCount and ReviewCount, as plain settable ints with no logic.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;


namespace WelmeTra
{
    public class UserStats
    {
        public int ImageCount { set; get; }
        public int ReviewCount { set; get; }
    }
}
