/*
 * Tests the identity-based authentication service directly, without a request. The constructor
 * installs a mocked settings provider whose console password rules are a minimum length of 8 and a
 * required digit. Dispose deletes the test's user and restores the default provider. Because
 * SettingsGroupProvider.Current is static, the class shares an xUnit collection with
 * SignInPipelineTests, so their tests never run in parallel.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Web;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Jalnotec.Tests.Identity;
    using Moq;
    using Xunit;

    /// <summary>
    /// 042's IdentityAuthenticationService, the IAuthenticationService that sign-in's steps ask, outside a
    /// request (its own identity context on the test database, the console's password rules).
    /// </summary>
    [Collection(nameof(SignInPipelineTests))]
    public class AuthenticationServiceTests : IDisposable
    {
        /// <summary>
        /// A random suffix for each test instance, so each test creates and deletes its own user.
        /// </summary>
        private readonly string userName = "bea" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly IdentityAuthenticationService service = new IdentityAuthenticationService(null);

        public AuthenticationServiceTests()
        {
            var settings = new Mock<ConsoleSecuritySettings>();
            settings.SetupGet(s => s.PasswordMinimumRequiredLength).Returns(8);
            settings.SetupGet(s => s.PasswordRequiresDigit).Returns(true);
            var provider = new Mock<SettingsGroupProvider>();
            // It.IsAny<Guid?>() matches any website id, null included, so every lookup of these
            // settings gets the mock.
            provider.Setup(p => p.Get<ConsoleSecuritySettings>(It.IsAny<Guid?>())).Returns(settings.Object);
            SettingsGroupProvider.Current = provider.Object;
        }

        public void Dispose()
        {
            this.service.DeleteUser(this.userName);
            SettingsGroupProvider.ResetToDefault();
        }

        [Fact]
        public void ACreatedUser_IsValidWithItsPasswordOnly_AndAPasswordAgainstTheRulesMakesNoUser()
        {
            // The password nodigits is 8 characters, so it meets the length rule but lacks a
            // digit: CreateUser returns a non-empty error and, as the next line checks, stores no
            // user. Secret#1 passes both rules and returns an empty string.
            Assert.NotEqual(string.Empty, this.service.CreateUser(this.userName, this.userName + "@example.com", "nodigits"));
            Assert.False(this.service.UserNameAlreadyExists(this.userName));

            Assert.Equal(string.Empty, this.service.CreateUser(this.userName, this.userName + "@example.com", "Secret#1"));

            Assert.True(this.service.ValidateUser(this.userName, "Secret#1"));
            Assert.False(this.service.ValidateUser(this.userName, "Secret#2"));
            Assert.False(this.service.ValidateUser("nobody" + this.userName, "Secret#1"));
        }

        /// <summary>
        /// The forgotten-password email's link carries a reset token: it resets that user's password once
        /// (an unknown user name has none); after the reset the same token no longer holds.
        /// </summary>
        [Fact]
        public void TheResetLinksToken_ResetsThatUsersPasswordOnce()
        {
            Assert.Equal(string.Empty, this.service.CreateUser(this.userName, this.userName + "@example.com", "Secret#1"));
            var url = this.service.GeneratePasswordResetUrl(this.userName, true);
            // ParseQueryString skips the leading question mark and URL-decodes the value, so the
            // token is passed back in decoded form.
            var token = HttpUtility.ParseQueryString(url.Substring(url.IndexOf('?')))["resetToken"];

            // The token is refused for another user name before it is used, and refused for this
            // user too once the reset has consumed it.
            Assert.False(this.service.VerifyPasswordResetTokenForUser("admin", token));
            Assert.True(this.service.VerifyPasswordResetTokenForUser(this.userName, token));
            Assert.True(this.service.ResetPasswordForUser(this.userName, "Secret#2", token));
            Assert.True(this.service.ValidateUser(this.userName, "Secret#2"));
            Assert.False(this.service.VerifyPasswordResetTokenForUser(this.userName, token));
        }
    }
}
