namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;

    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Security;

    /// <summary>
    /// The administrator's password page (written from its views, Areas/Admin/Views/Account), at the address the
    /// password reset and account activation emails give an administrator:
    /// admin/account/resetPassword?resetToken=..&amp;userName=..&amp;reset=.. (the user name without its admin prefix).
    /// A token that is no longer good for the user answers the expired link's page.
    /// </summary>
    [DependencyName("Admin:Account")]
    public class AccountController : Controller
    {
        protected readonly IAuthenticationService AuthenticationService;

        public AccountController(IAuthenticationService authenticationService)
        {
            this.AuthenticationService = authenticationService;
        }

        public ActionResult ResetPassword(string resetToken, string userName, bool reset = false)
        {
            var model = new ResetPasswordViewModel { IsResetPasswordRequest = reset };
            var isValid = !string.IsNullOrEmpty(resetToken) && !string.IsNullOrEmpty(userName)
                && this.AuthenticationService.VerifyPasswordResetTokenForUser(AdminUserNameHelper.AddPrefix(userName), resetToken);
            return this.View(isValid ? "ResetPassword" : "ResetPasswordExpired", model);
        }
    }
}
