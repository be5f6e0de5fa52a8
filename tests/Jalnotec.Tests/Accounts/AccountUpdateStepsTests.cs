/*
 * Tests single steps of the account-update and session-update handler chains one at a time. Each
 * step is built with mocks and given a mocked next handler that hands back the result it receives,
 * so each assertion sees only that step's own changes. The constructor installs a fake HttpContext
 * whose cached site context names the shop.example website, and Dispose clears it again. A test
 * that needs another request URL calls Request, which replaces both the context and its site
 * context.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using Jalnotec.Account.Emails;
    using Jalnotec.Account.Services.Handlers.UpdateAccountHandler;
    using Jalnotec.Account.Services.Handlers.UpdateSessionHandler;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.ReCaptcha;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Moq;
    using Xunit;

    /// <summary>
    /// Steps of the account update (PATCH accounts) and session update (PATCH sessions) chains, on a
    /// request whose site context is the website on domain shop.example.
    /// </summary>
    public class AccountUpdateStepsTests : IDisposable
    {
        /// <summary>
        /// The website that every mocked site context returns. The link test expects this domain
        /// and this Id in the emails it checks.
        /// </summary>
        private readonly WebsiteDto website = new WebsiteDto { Id = Guid.NewGuid(), DomainName = "shop.example", MicroSiteIdentifiers = string.Empty };
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with a fresh
        /// authentication mock.
        /// </summary>
        private readonly Mock<IAuthenticationService> authentication = new Mock<IAuthenticationService>();

        public AccountUpdateStepsTests()
        {
            this.Request("http://shop.example:8080/api/v1/sessions/current");
        }

        public void Dispose() => HttpContext.Current = null;

        private void Request(string url)
        {
            // The request URL supplies the scheme, host and port. The file name and query string
            // stay empty.
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, url, string.Empty), new HttpResponse(new StringWriter()));
            // Code that reads the site context from the request's Items finds this mock under the
            // cache key. Its user profile is empty rather than null.
            HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = Mock.Of<ISiteContext>(o => o.WebsiteDto == this.website && o.UserProfileDto == new UserProfileDto());
        }

        /// <summary>
        /// The type arguments must be written out at each call, because C# does not infer
        /// TParameter and TResult from constraints.
        /// </summary>
        private static THandler Chained<THandler, TParameter, TResult>(THandler handler)
            where THandler : HandlerBase<TParameter, TResult>
            where TParameter : ParameterBase
            where TResult : ResultBase
        {
            var next = new Mock<IHandler<TParameter, TResult>>();
            // The next handler returns the result it was given, so anything the step calls onward
            // comes back unchanged.
            next.Setup(o => o.Execute(It.IsAny<IUnitOfWork>(), It.IsAny<TParameter>(), It.IsAny<TResult>())).Returns<IUnitOfWork, TParameter, TResult>((u, p, r) => r);
            handler.NextHandler = next.Object;
            return handler;
        }

        [Fact]
        public void UpdateRole_KeepsTheCurrentRole_WhenNoRoleIsSentByAUserWhoCannotUpdateUsers()
        {
            // The account already holds Buyer1, only Administrator may update users, and the
            // parameter below sends no Role.
            var result = new UpdateAccountResult { GetAccountResult = new GetAccountResult { UserProfile = new UserProfile { UserName = "ann" }, Role = "Buyer1" }, GetRoleNameResult = new GetRoleNameResult { RoleName = "Buyer1" }, GetRolesResult = new GetRolesResult { RolesThatCanUpdateUsers = new[] { "Administrator" }.ToList() } };
            var step = Chained<UpdateRole, UpdateAccountParameter, UpdateAccountResult>(new UpdateRole(Mock.Of<IAccountPipeline>(), this.authentication.Object));

            step.Execute(Mock.Of<IUnitOfWork>(), new UpdateAccountParameter { FirstName = "Ann" }, result);

            // No role is removed from the user, and the result stays Success.
            this.authentication.Verify(o => o.RemoveUserFromRole(It.IsAny<string>(), It.IsAny<string>()), Times.Never);
            Assert.Equal(ResultCode.Success, result.ResultCode);
        }

        [Fact]
        public void UpdateEmail_SendsNoNoticeAndKeepsTheUserName_WhenTheRenameFails()
        {
            var settings = new Mock<StorefrontSecuritySettings>();
            // When the email is the user name, a new email means a rename through UpdateUser. The
            // mock answers that rename with an error message.
            settings.SetupGet(o => o.UseEmailAsUserName).Returns(true);
            this.authentication.Setup(o => o.UpdateUser("ann@example.com", "bob@example.com", "bob@example.com")).Returns("Name bob@example.com is already taken.");
            var notice = new Mock<IUserNameChangedEmail>();
            var userProfile = new UserProfile { UserName = "ann@example.com", Email = "ann@example.com" };
            var step = Chained<UpdateEmail, UpdateAccountParameter, UpdateAccountResult>(new UpdateEmail(new Lazy<IAuthenticationService>(() => this.authentication.Object), new Lazy<StorefrontSecuritySettings>(() => settings.Object), new Lazy<IUserNameChangedEmail>(() => notice.Object)));

            var result = step.Execute(Mock.Of<IUnitOfWork>(), new UpdateAccountParameter { Email = "bob@example.com" }, new UpdateAccountResult { GetAccountResult = new GetAccountResult { UserProfile = userProfile } });

            // The step reports DuplicateEntry, sends no user-name notice, and leaves the profile's
            // UserName as it was.
            Assert.Equal(SubCode.DuplicateEntry, result.SubCode);
            notice.Verify(o => o.Send(It.IsAny<IUserProfile>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<Guid?>()), Times.Never);
            Assert.Equal("ann@example.com", userProfile.UserName);
        }

        [Fact]
        public void ResetPasswordAndActivateAccount_LinkToTheWebsitesDomain_NotToTheHostTheRequestNames()
        {
            // The request now names a different host on the same port 8080. The expected links can
            // then take their host only from the website's domain.
            this.Request("http://elsewhere.example:8080/api/v1/sessions/current");
            var userProfile = new UserProfile { Id = Guid.NewGuid(), UserName = "ann", Email = "ann@example.com" };
            // The repository finds the profile by email, the utilities allow it on the website,
            // and the captcha check for ForgotPassword passes.
            var profiles = Mock.Of<IUserProfileRepository>(r => r.GetCollectionByEmail("ann@example.com") == new[] { userProfile }.AsQueryable());
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetTypedRepository<IUserProfileRepository>() == profiles);
            var utilities = new Lazy<IUserProfileUtilities>(() => Mock.Of<IUserProfileUtilities>(o => o.IsAllowedForWebsite(userProfile, this.website)));
            var resetEmail = new Mock<IPasswordResetEmail>();
            var activationEmail = new Mock<IAccountActivationEmail>();
            var reset = Chained<ResetPassword, UpdateSessionParameter, UpdateSessionResult>(new ResetPassword(utilities, new Lazy<IPasswordResetEmail>(() => resetEmail.Object), Mock.Of<IReCaptchaService>(o => o.ValidateRequest("ForgotPassword"))));
            var activate = Chained<ActivateAccount, UpdateSessionParameter, UpdateSessionResult>(new ActivateAccount(utilities, new Lazy<IAccountActivationEmail>(() => activationEmail.Object)));

            reset.Execute(unitOfWork, new UpdateSessionParameter { Email = "ann@example.com", ResetPassword = true }, new UpdateSessionResult());
            activate.Execute(unitOfWork, new UpdateSessionParameter { Email = "ann@example.com", ActivateAccount = true }, new UpdateSessionResult());

            // Both emails keep the request's scheme and port but use the website's domain, and
            // both carry the website's Id.
            resetEmail.Verify(o => o.Send(userProfile, "http://shop.example:8080", this.website.Id));
            activationEmail.Verify(o => o.Send(userProfile, "http://shop.example:8080", this.website.Id));
        }
    }
}
