/*
 * Keeps user accounts in the UserDataContext held by UserDBM.db: registering, checking a password,
 * finding or creating an account by name, and changing nickname or password. Each method works on
 * ZenmemexUserByDBs and calls SubmitChanges itself, so no call order is needed. All password
 * checks use the one static PasswordHasher, and a null stored hash fails every check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.Identity;

namespace WelmeTra.BLL
{
    /// <summary>
    /// Accounts in the users database. Passwords are kept only as PasswordHasher hashes.
    /// </summary>
    public class Account
    {
        private static PasswordHasher hasher = new PasswordHasher();

        public static IdentityResult Register(ZenmemexUser user, string password)
        {
            UserDataContext db = UserDBM.db;
            // The name check runs before hashing, so a taken name returns Failed with its message
            // and writes nothing.
            if (db.ZenmemexUserByDBs.Any(x => x.UserName == user.UserName))
            {
                return IdentityResult.Failed("Name " + user.UserName + " is already taken.");
            }
            user.PasswordHash = hasher.HashPassword(password);
            db.ZenmemexUserByDBs.InsertOnSubmit(user);
            db.SubmitChanges();
            return IdentityResult.Success;
        }

        public static ZenmemexUser Login(string email, string password)
        {
            // The email argument is compared with UserName; FirstOrDefault gives null when no row
            // matches.
            ZenmemexUser user = (from x in UserDBM.db.ZenmemexUserByDBs
                                 where x.UserName == email
                                 select x).FirstOrDefault();
            // An unknown name, an account without a hash and a wrong password all give the same
            // null result.
            if (user == null || user.PasswordHash == null
                || hasher.VerifyHashedPassword(user.PasswordHash, password) != PasswordVerificationResult.Success)
            {
                return null;
            }
            return user;
        }

        public static List<HizoUser> UserExist(string uid, string nickname)
        {
            UserDataContext db = UserDBM.db;
            ZenmemexUser user = (from x in db.ZenmemexUserByDBs
                                 where x.UserName == uid
                                 select x).FirstOrDefault();
            // Accounts created here get no PasswordHash, so Login and EditPassword return false
            // for them.
            if (user == null)
            {
                user = new ZenmemexUser();
                user.UserName = uid;
                user.NickName = nickname;
                user.RegisterSite = "wechat";
                user.CreateTime = DateTime.Now;
                db.ZenmemexUserByDBs.InsertOnSubmit(user);
                db.SubmitChanges();
            }
            // The list holds exactly one entry, for the found or newly created user.
            List<HizoUser> users = new List<HizoUser>();
            users.Add(new HizoUser() { nickname = user.NickName, email = user.Email, userID = user.Id });
            return users;
        }

        public static bool EditNickname(string userID, string nickname)
        {
            UserDataContext db = UserDBM.db;
            // userID must hold the numeric Id as text, since it goes through int.Parse.
            ZenmemexUser user = db.ZenmemexUserByDBs.FirstOrDefault(x => x.Id == int.Parse(userID));
            if (user == null)
            {
                return false;
            }
            user.NickName = nickname;
            db.SubmitChanges();
            return true;
        }

        public static bool EditPassword(string userID, string currentPassword, string newPassword)
        {
            UserDataContext db = UserDBM.db;
            ZenmemexUser user = db.ZenmemexUserByDBs.FirstOrDefault(x => x.Id == int.Parse(userID));
            // The new hash is written only after the current password verifies; otherwise nothing
            // changes and false is returned.
            if (user == null || user.PasswordHash == null
                || hasher.VerifyHashedPassword(user.PasswordHash, currentPassword) != PasswordVerificationResult.Success)
            {
                return false;
            }
            user.PasswordHash = hasher.HashPassword(newPassword);
            db.SubmitChanges();
            return true;
        }
    }
}
