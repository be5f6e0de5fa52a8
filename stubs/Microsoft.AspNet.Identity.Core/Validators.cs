// Stand-in for ASP.NET Identity 2's core (assembly Microsoft.AspNet.Identity.Core): the password rules,
// the user name and e-mail rules, and the password hasher (salted PBKDF2).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity
{
    public class PasswordValidator : IIdentityValidator<string>
    {
        public int RequiredLength { get; set; }

        public bool RequireNonLetterOrDigit { get; set; }

        public bool RequireDigit { get; set; }

        public bool RequireLowercase { get; set; }

        public bool RequireUppercase { get; set; }

        public virtual Task<IdentityResult> ValidateAsync(string item)
        {
            var password = item ?? string.Empty;
            var errors = new List<string>();
            if (password.Length < this.RequiredLength)
            {
                errors.Add($"Passwords must be at least {this.RequiredLength} characters.");
            }

            if (this.RequireNonLetterOrDigit && password.All(char.IsLetterOrDigit))
            {
                errors.Add("Passwords must have at least one non letter or digit character.");
            }

            if (this.RequireDigit && !password.Any(char.IsDigit))
            {
                errors.Add("Passwords must have at least one digit ('0'-'9').");
            }

            if (this.RequireLowercase && !password.Any(char.IsLower))
            {
                errors.Add("Passwords must have at least one lowercase ('a'-'z').");
            }

            if (this.RequireUppercase && !password.Any(char.IsUpper))
            {
                errors.Add("Passwords must have at least one uppercase ('A'-'Z').");
            }

            return Task.FromResult(errors.Count == 0 ? IdentityResult.Success : new IdentityResult(string.Join(" ", errors)));
        }
    }

    public class UserValidator<TUser, TKey> : IIdentityValidator<TUser> where TUser : class, IUser<TKey> where TKey : IEquatable<TKey>
    {
        public UserValidator(UserManager<TUser, TKey> manager)
        {
            this.Manager = manager ?? throw new ArgumentNullException(nameof(manager));
            this.AllowOnlyAlphanumericUserNames = true;
        }

        public bool AllowOnlyAlphanumericUserNames { get; set; }

        public bool RequireUniqueEmail { get; set; }

        private UserManager<TUser, TKey> Manager { get; }

        public virtual async Task<IdentityResult> ValidateAsync(TUser item)
        {
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(item.UserName))
            {
                errors.Add("Name cannot be null or empty.");
            }
            else
            {
                if (this.AllowOnlyAlphanumericUserNames && !item.UserName.All(c => char.IsLetterOrDigit(c) || "@_.".IndexOf(c) >= 0))
                {
                    errors.Add($"User name {item.UserName} is invalid, can only contain letters or digits.");
                }

                var owner = await this.Manager.FindByNameAsync(item.UserName);
                if (owner != null && !owner.Id.Equals(item.Id))
                {
                    errors.Add($"Name {item.UserName} is already taken.");
                }
            }

            if (this.RequireUniqueEmail)
            {
                var email = await this.Manager.GetEmailStore().GetEmailAsync(item);
                if (string.IsNullOrWhiteSpace(email))
                {
                    errors.Add("Email cannot be null or empty.");
                }
                else
                {
                    var owner = await this.Manager.FindByEmailAsync(email);
                    if (owner != null && !owner.Id.Equals(item.Id))
                    {
                        errors.Add($"Email '{email}' is already taken.");
                    }
                }
            }

            return errors.Count == 0 ? IdentityResult.Success : new IdentityResult(errors);
        }
    }

    public class UserValidator<TUser> : UserValidator<TUser, string> where TUser : class, IUser<string>
    {
        public UserValidator(UserManager<TUser, string> manager) : base(manager)
        {
        }
    }

    /// <summary>
    /// Hashes as base64 of a format byte 0, a 16-byte salt and the 32-byte PBKDF2 (HMAC-SHA1, 1000
    /// rounds) key of the password under that salt.
    /// </summary>
    public class PasswordHasher : IPasswordHasher
    {
        private const int SaltSize = 16;
        private const int KeySize = 32;
        private const int Iterations = 1000;

        public virtual string HashPassword(string password)
        {
            if (password == null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            using (var derive = new Rfc2898DeriveBytes(password, SaltSize, Iterations))
            {
                var output = new byte[1 + SaltSize + KeySize];
                Buffer.BlockCopy(derive.Salt, 0, output, 1, SaltSize);
                Buffer.BlockCopy(derive.GetBytes(KeySize), 0, output, 1 + SaltSize, KeySize);
                return Convert.ToBase64String(output);
            }
        }

        public virtual PasswordVerificationResult VerifyHashedPassword(string hashedPassword, string providedPassword)
        {
            if (hashedPassword == null || providedPassword == null)
            {
                return PasswordVerificationResult.Failed;
            }

            byte[] stored;
            try
            {
                stored = Convert.FromBase64String(hashedPassword);
            }
            catch (FormatException)
            {
                return PasswordVerificationResult.Failed;
            }

            if (stored.Length != 1 + SaltSize + KeySize || stored[0] != 0)
            {
                return PasswordVerificationResult.Failed;
            }

            var salt = new byte[SaltSize];
            Buffer.BlockCopy(stored, 1, salt, 0, SaltSize);
            using (var derive = new Rfc2898DeriveBytes(providedPassword, salt, Iterations))
            {
                var key = derive.GetBytes(KeySize);
                var difference = 0;
                for (var i = 0; i < KeySize; i++)
                {
                    difference |= key[i] ^ stored[1 + SaltSize + i];
                }

                return difference == 0 ? PasswordVerificationResult.Success : PasswordVerificationResult.Failed;
            }
        }
    }
}
