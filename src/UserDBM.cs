/*
 * Hands out a new UserDataContext every time db is read.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace WelmeTra
{
    public class UserDBM
    {
        public static UserDataContext db
        {
            get { return new UserDataContext(); }
        }
    }
}
