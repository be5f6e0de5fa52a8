using System;
using System.Linq;
using System.Security.Cryptography;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Core.SystemSetting;
using Jalnotec.IdentityServer.Options;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin.Security.DataProtection;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    /// <summary>
    /// The user manager over the program's user store: the password and user rules and the lockout
    /// come from the console's or the storefront's security settings, passwords are checked by the
    /// SqlPasswordHasher and identities carry the OpenID Connect claim names of the ClaimsFactory.
    /// </summary>
    public class IdentityUserManager : UserManager<IdentityUser, string>
    {
        public IdentityUserManager(IdentityUserStore store) : this(store, SecurityOptionsType.StoreFront)
        {
        }

        public IdentityUserManager(IdentityUserStore store, SecurityOptionsType securityOptionsType) : this(store, GetSecuritySettings(securityOptionsType))
        {
        }

        public IdentityUserManager(IdentityUserStore store, ISecuritySettings securitySettings) : base(store)
        {
            this.PasswordHasher = new SqlPasswordHasher();
            this.ClaimsIdentityFactory = new ClaimsFactory();
            this.UserValidator = new UserValidator<IdentityUser>(this)
            {
                AllowOnlyAlphanumericUserNames = false,
                RequireUniqueEmail = securitySettings.RequireUniqueEmail
            };
            this.PasswordValidator = new PasswordValidator
            {
                RequiredLength = securitySettings.PasswordMinimumRequiredLength,
                RequireNonLetterOrDigit = securitySettings.PasswordRequiresSpecialCharacter,
                RequireDigit = securitySettings.PasswordRequiresDigit,
                RequireLowercase = securitySettings.PasswordRequiresLowercase,
                RequireUppercase = securitySettings.PasswordRequiresUppercase
            };
            this.UserLockoutEnabledByDefault = securitySettings.LockoutEnabled;
            this.MaxFailedAccessAttemptsBeforeLockout = securitySettings.MaxFailedAttemptsBeforeLockout;
            this.DefaultAccountLockoutTimeSpan = TimeSpan.FromMinutes(securitySettings.LockoutTimeInMinutes);
            // Password reset and activation tokens (IdentityAuthenticationService).
            // Katana's DpapiDataProtectionProvider can't load under Mono (it has no DpapiDataProtector): the machine key protects them.
            this.UserTokenProvider = new DataProtectorTokenProvider<IdentityUser>(new MachineKeyDataProtector("Jalnotec", "ASP.NET Identity"));
        }

        private sealed class MachineKeyDataProtector : IDataProtector
        {
            private readonly string[] purposes;

            public MachineKeyDataProtector(params string[] purposes)
            {
                this.purposes = purposes;
            }

            public byte[] Protect(byte[] userData) => System.Web.Security.MachineKey.Protect(userData, this.purposes);

            public byte[] Unprotect(byte[] protectedData) => System.Web.Security.MachineKey.Unprotect(protectedData, this.purposes);
        }

        /// <summary>
        /// A random password of at least the required length (and no less than 12 characters) that
        /// holds a lowercase and an uppercase letter, a digit and a non-alphanumeric character.
        /// </summary>
        public string GenerateRandomPassword()
        {
            const string Lowercase = "abcdefghijkmnopqrstuvwxyz";
            const string Uppercase = "ABCDEFGHJKLMNPQRSTUVWXYZ";
            const string Digits = "23456789";
            const string Symbols = "!@#$%&*?";
            var length = Math.Max(12, ((PasswordValidator)this.PasswordValidator).RequiredLength);
            var sets = new[] { Lowercase, Uppercase, Digits, Symbols };
            var characters = sets.Select(RandomCharacter).ToList();
            while (characters.Count < length)
            {
                characters.Add(RandomCharacter(string.Concat(sets)));
            }

            return new string(characters.OrderBy(c => RandomNumber(int.MaxValue)).ToArray());
        }

        private static ISecuritySettings GetSecuritySettings(SecurityOptionsType securityOptionsType)
        {
            return securityOptionsType == SecurityOptionsType.Console
                       ? (ISecuritySettings)SettingsGroupProvider.Current.Get<ConsoleSecuritySettings>()
                       : SettingsGroupProvider.Current.Get<StorefrontSecuritySettings>();
        }

        private static char RandomCharacter(string characters) => characters[RandomNumber(characters.Length)];

        private static int RandomNumber(int exclusiveMax)
        {
            var bytes = new byte[4];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)exclusiveMax);
        }
    }
}
