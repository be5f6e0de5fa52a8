/*
 * Tests the ValidateContext and ValidateAuthentication steps of the add-session chain on their
 * own, with a mocked authentication service, security settings and next handler. The constructor
 * replaces MessageProvider.Current with a partial mock whose GetMessage returns its default-text
 * argument, and Dispose restores the saved provider. The next handler hands back the result it
 * receives, so a step that passes returns its own result. Verifying the next handler shows whether
 * the chain went on.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using Jalnotec.Account.Services.Handlers.AddSessionHandler;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Moq;
    using Xunit;

    /// <summary>
    /// The sign-in chain's first steps (POST sessions): who is refused, and with which code, before
    /// a session is made. The messages are their default texts.
    /// </summary>
    public class SignInStepsTests : IDisposable
    {
        /// <summary>
        /// The current provider is captured when the instance is created, before the constructor
        /// replaces it.
        /// </summary>
        private readonly MessageProvider messageProvider = MessageProvider.Current;
        private readonly Mock<IAuthenticationService> authentication = new Mock<IAuthenticationService>();
        /// <summary>
        /// The settings are a mock of a class, so any property without a setup answers its default,
        /// such as false for UseEmailAsUserName.
        /// </summary>
        private readonly Mock<StorefrontSecuritySettings> settings = new Mock<StorefrontSecuritySettings>();
        private readonly Mock<IHandler<AddSessionParameter, AddSessionResult>> next = new Mock<IHandler<AddSessionParameter, AddSessionResult>>();

        public SignInStepsTests()
        {
            // With CallBase set, members without a setup run the provider's real code.
            var messages = new Mock<MessageProvider> { CallBase = true };
            // The second argument is the message's default text, so assertions compare against the
            // handlers' built-in wording.
            messages.Setup(o => o.GetMessage(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>())).Returns<string, string, string>((name, text, description) => text);
            MessageProvider.SetCurrent(messages.Object);
            // The next handler returns the result unchanged, so a step that passes still returns
            // its own result.
            this.next.Setup(o => o.Execute(It.IsAny<IUnitOfWork>(), It.IsAny<AddSessionParameter>(), It.IsAny<AddSessionResult>())).Returns<IUnitOfWork, AddSessionParameter, AddSessionResult>((u, p, r) => r);
        }

        public void Dispose() => MessageProvider.SetCurrent(this.messageProvider);

        /// <summary>
        /// The repository answers the profile only for "ann"; any other user name gets the mock's
        /// default null.
        /// </summary>
        private AddSessionResult ValidateContext(UserProfile userProfile, string userName = "ann")
        {
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetTypedRepository<IUserProfileRepository>()).Returns(Mock.Of<IUserProfileRepository>(r => r.GetByUserName("ann") == userProfile));
            // The dependencies are wrapped in Lazy, matching the step's constructor, and
            // NextHandler links it to the mocked next step.
            var step = new ValidateContext(new Lazy<IAuthenticationService>(() => this.authentication.Object), new Lazy<IUserProfileUtilities>(Mock.Of<IUserProfileUtilities>), new Lazy<StorefrontSecuritySettings>(() => this.settings.Object)) { NextHandler = this.next.Object };
            return step.Execute(unitOfWork.Object, new AddSessionParameter(userName, "Secret#1"), new AddSessionResult());
        }

        [Fact]
        public void ValidateContext_RefusesAnUnknownUser_AsAWrongPassword_InTheWordsOfTheUserNameSetting()
        {
            // "bob" is not the user name the repository knows, so no profile is found.
            var byUserName = this.ValidateContext(null, "bob");
            // Changing this setting between the two calls changes the refusal text from "Username"
            // to "Email".
            this.settings.SetupGet(o => o.UseEmailAsUserName).Returns(true);
            var byEmail = this.ValidateContext(null, "bob");

            Assert.Equal(SubCode.InvalidUserNameOrPassword, byUserName.SubCode);
            Assert.Equal("Invalid Username/Password combination", byUserName.Message);
            Assert.Equal("Invalid Email/Password combination", byEmail.Message);
            // Neither refusal reached the next handler.
            this.next.Verify(o => o.Execute(It.IsAny<IUnitOfWork>(), It.IsAny<AddSessionParameter>(), It.IsAny<AddSessionResult>()), Times.Never);
        }

        [Fact]
        public void ValidateContext_ReportsADeactivatedUserBeforeAPasswordChangeAndALockOut()
        {
            // The lockout applies to all three profiles, so each result shows which check comes
            // first: deactivation, then a required password change, then the lockout.
            this.authentication.Setup(o => o.IsLockedOut("ann")).Returns(true);

            var deactivated = this.ValidateContext(new UserProfile { UserName = "ann", IsDeactivated = true, IsPasswordChangeRequired = true });
            var mustChange = this.ValidateContext(new UserProfile { UserName = "ann", IsPasswordChangeRequired = true });
            var lockedOut = this.ValidateContext(new UserProfile { UserName = "ann" });

            Assert.Equal(SubCode.UserIsDeactivated, deactivated.SubCode);
            Assert.Equal(SubCode.PasswordChangeRequired, mustChange.SubCode);
            Assert.Equal(SubCode.UserAccountIsLockedOut, lockedOut.SubCode);
        }

        [Fact]
        public void ValidateAuthentication_RefusesAWrongPassword_AndLetsAnExternalIdentityThrough()
        {
            var step = new ValidateAuthentication(this.authentication.Object, new Lazy<StorefrontSecuritySettings>(() => this.settings.Object)) { NextHandler = this.next.Object };

            // The authentication mock has no setup for checking a password, so its answer is the
            // mock's default, which the step treats as a mismatch.
            var wrong = step.Execute(Mock.Of<IUnitOfWork>(), new AddSessionParameter("ann", "wrong"), new AddSessionResult());
            // An external identity comes with a null password and still passes this step.
            var external = step.Execute(Mock.Of<IUnitOfWork>(), new AddSessionParameter("ann", null) { IsExternalIdentity = true }, new AddSessionResult());

            Assert.Equal(SubCode.UserPasswordDoesNotMatch, wrong.SubCode);
            Assert.Equal(ResultCode.Error, wrong.ResultCode);
            Assert.Equal(SubCode.Success, external.SubCode);
            // The next handler ran exactly once, for the external identity only.
            this.next.Verify(o => o.Execute(It.IsAny<IUnitOfWork>(), It.IsAny<AddSessionParameter>(), It.IsAny<AddSessionResult>()), Times.Once);
        }
    }
}
