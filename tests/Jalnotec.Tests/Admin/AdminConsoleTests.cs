/*
 * Tests of two console pages that run without a database. The main menu is built by
 * MainMenuProvider with mocked repositories, for an administrator whose role checks are mocked.
 * The password-reset action of AccountController is called directly with a mocked authentication
 * service. The menu helper sets the shared AdminContext.Current and always clears it afterwards.
 */
namespace Jalnotec.Tests.Admin
{
    using System.Linq;
    using System.Web.Mvc;

    using Jalnotec.Admin;
    using Jalnotec.Admin.Controllers;
    using Jalnotec.Admin.FormBuilder;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Data.Entities;

    using Moq;

    using Xunit;

    /// <summary>
    /// The console's pages: the main menu (the embedded menu, less the items whose roles the administrator has none
    /// of) and the administrator's password page, which the reset link's token decides.
    /// </summary>
    public class AdminConsoleTests
    {
        /// <summary>
        /// Returns the text of every top-level item followed by its submenu items, flattened, for
        /// an administrator holding exactly the given roles.
        /// </summary>
        private static string[] MenuFor(params string[] roles)
        {
            var admin = new Mock<IAdminContext>();
            admin.Setup(o => o.UserProfile).Returns(new AdminUserProfile { UserName = "menu" });
            // Contains compares strings exactly, so a role name passed in must match the menu's
            // spelling and case to count as held.
            admin.Setup(o => o.IsUserInRole(It.IsAny<string>())).Returns((string role) => roles.Contains(role));
            AdminContext.Current = admin.Object;
            try
            {
                var provider = new MainMenuProvider(new Mock<IEntityDefinitionProvider>().Object, new Mock<IFormRepository>().Object, new Mock<IUnitOfWorkFactory>().Object);
                // A null SubmenuItems is replaced by an empty array, so flattening an item without
                // a submenu never throws.
                return provider.GetMainMenu().SelectMany(o => new[] { o }.Concat(o.SubmenuItems ?? new Jalnotec.Admin.FormBuilder.Layout.MainMenuItem[0])).Select(o => o.Text).ToArray();
            }
            finally
            {
                AdminContext.Current = null;
            }
        }

        [Fact]
        public void MainMenu_AnItemNamingRoles_IsShownOnlyToThoseRoles()
        {
            // The admin role sees Search Indexing and the editor role does not, while Jobs and
            // Administration remain for the editor, so only items that name roles are filtered.
            var admin = MenuFor("BRARETIA_Admin");
            var editor = MenuFor("CMS_Editor");

            Assert.Contains("Search Indexing", admin);
            Assert.DoesNotContain("Search Indexing", editor);
            Assert.Contains("Jobs", editor);
            Assert.Contains("Administration", editor);
        }

        [Fact]
        public void ResetPassword_AGoodTokenOfTheAdministrator_AnswersTheForm_ElseTheExpiredLink()
        {
            var authentication = new Mock<IAuthenticationService>();
            // Only the pair of admin_mm and good verifies, and every other call gets the mock's
            // default of false. The form view for user mm therefore requires the controller to add
            // the admin_ prefix to the user name.
            authentication.Setup(o => o.VerifyPasswordResetTokenForUser("admin_mm", "good")).Returns(true);

            var form = (ViewResult)new AccountController(authentication.Object).ResetPassword("good", "mm", true);
            var expired = (ViewResult)new AccountController(authentication.Object).ResetPassword("stale", "mm", false);

            // The good token gives the ResetPassword view with a reset request. The stale token
            // gives ResetPasswordExpired, whose model reports no reset request.
            Assert.Equal("ResetPassword", form.ViewName);
            Assert.True(((ResetPasswordViewModel)form.Model).IsResetPasswordRequest);
            Assert.Equal("ResetPasswordExpired", expired.ViewName);
            Assert.False(((ResetPasswordViewModel)expired.Model).IsResetPasswordRequest);
        }
    }
}
