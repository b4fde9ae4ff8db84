/*
 * Minimal user shape pairing an int UserID with a Nickname; it holds data only.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;


namespace WelmeTra
{
    public class EasyUser
    {
        public int UserID { set; get; }
        public string Nickname { set; get; }

    }


}
