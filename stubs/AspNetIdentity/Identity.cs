// Stand-in for ASP.NET Identity (Microsoft.AspNet.Identity), which NuGet does not serve here.
// It holds only what this project calls: IdentityResult, and the PasswordHasher that
// WelmeTra.BLL.Account uses (PBKDF2 with a random salt, through Rfc2898DeriveBytes).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Microsoft.AspNet.Identity
{
    public class IdentityResult
    {
        public IdentityResult(params string[] errors)
        {
            Errors = errors ?? new string[0];
            Succeeded = false;
        }

        protected IdentityResult(bool success)
        {
            Errors = new string[0];
            Succeeded = success;
        }

        public bool Succeeded { get; private set; }
        public IEnumerable<string> Errors { get; private set; }

        public static IdentityResult Success
        {
            get { return new IdentityResult(true); }
        }

        public static IdentityResult Failed(params string[] errors)
        {
            return new IdentityResult(errors);
        }
    }

    public enum PasswordVerificationResult
    {
        Failed = 0,
        Success = 1
    }

    /// <summary>
    /// A hash is base64 of a zero format byte, a 16-byte salt and a 32-byte PBKDF2 (HMAC-SHA1,
    /// 1000 rounds) subkey.
    /// </summary>
    public class PasswordHasher
    {
        private const int SaltSize = 16;
        private const int SubkeySize = 32;
        private const int Rounds = 1000;

        public virtual string HashPassword(string password)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, SaltSize, Rounds))
            {
                byte[] output = new byte[1 + SaltSize + SubkeySize];
                Buffer.BlockCopy(kdf.Salt, 0, output, 1, SaltSize);
                Buffer.BlockCopy(kdf.GetBytes(SubkeySize), 0, output, 1 + SaltSize, SubkeySize);
                return Convert.ToBase64String(output);
            }
        }

        public virtual PasswordVerificationResult VerifyHashedPassword(string hashedPassword, string providedPassword)
        {
            byte[] stored = Convert.FromBase64String(hashedPassword);
            if (stored.Length != 1 + SaltSize + SubkeySize || stored[0] != 0)
            {
                return PasswordVerificationResult.Failed;
            }
            byte[] salt = new byte[SaltSize];
            Buffer.BlockCopy(stored, 1, salt, 0, SaltSize);
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(providedPassword, salt, Rounds))
            {
                byte[] subkey = kdf.GetBytes(SubkeySize);
                int diff = 0;
                for (int i = 0; i < SubkeySize; i++)
                {
                    diff |= subkey[i] ^ stored[1 + SaltSize + i];
                }
                return diff == 0 ? PasswordVerificationResult.Success : PasswordVerificationResult.Failed;
            }
        }
    }
}

// Named by using directives in the project's files; nothing in it is called.
namespace Microsoft.AspNet.Identity.EntityFramework
{
}
