/*
 * Checks that IdentityUserManager's password validator and random password generator follow the
 * length and character-class rules of mocked security settings.
 */
namespace Jalnotec.Tests.Identity
{
    using System.Threading.Tasks;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.EntityFramework;
    using IdentityDbContext = Jalnotec.IdentityServer.AspNetIdentity.IdentityDbContext;
    using Moq;
    using Xunit;

    public class PasswordRulesTests
    {
        /// <summary>
        /// Each argument sets one ISecuritySettings rule, and Mock.Of returns a settings object
        /// whose properties answer with these values.
        /// </summary>
        private static IdentityUserManager Manager(int length, bool special, bool digit, bool lower, bool upper)
        {
            var settings = Mock.Of<ISecuritySettings>(s => s.PasswordMinimumRequiredLength == length && s.PasswordRequiresSpecialCharacter == special
                && s.PasswordRequiresDigit == digit && s.PasswordRequiresLowercase == lower && s.PasswordRequiresUppercase == upper);
            // The rules are checked before the store is reached, so the context never connects.
            return new IdentityUserManager(new IdentityUserStore(new IdentityDbContext("Server=127.0.0.1;Database=none")), settings);
        }

        [Theory]
        [InlineData("Short#1", false)]
        [InlineData("longenough#1", false)]
        [InlineData("LONGENOUGH#1", false)]
        [InlineData("LongEnough#x", false)]
        [InlineData("LongEnough11", false)]
        [InlineData("LongEnough#1", true)]
        public async Task Password_MustMeetEveryRuleOfTheSettings(string password, bool valid)
        {
            var manager = Manager(8, true, true, true, true);

            Assert.Equal(valid, (await manager.PasswordValidator.ValidateAsync(password)).Succeeded);
        }

        [Fact]
        public async Task NewUser_WithAWeakPassword_IsRefused()
        {
            // CreateAsync checks the password against the rules, so "weak" fails with an error
            // that names the eight-character minimum.
            var result = await Manager(8, true, true, true, true).CreateAsync(new IdentityUser("jo"), "weak");

            Assert.False(result.Succeeded);
            Assert.Contains("at least 8 characters", string.Join(" ", result.Errors));
        }

        [Fact]
        public async Task GeneratedPassword_MeetsTheRules()
        {
            var manager = Manager(16, true, true, true, true);
            // The generated password takes its length from the settings, 16 here, and must pass
            // the same validator.
            var password = manager.GenerateRandomPassword();

            Assert.Equal(16, password.Length);
            Assert.True((await manager.PasswordValidator.ValidateAsync(password)).Succeeded);
        }
    }
}
