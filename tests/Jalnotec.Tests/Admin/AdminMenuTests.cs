namespace Jalnotec.Tests.Admin
{
    using System.Linq;

    using Jalnotec.Admin;
    using Jalnotec.Admin.FormBuilder;
    using Jalnotec.Admin.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Moq;

    using Xunit;

    /// <summary>
    /// The console's main menu: the embedded menu, less the items whose roles the administrator has none of.
    /// </summary>
    public class AdminMenuTests
    {
        private static string[] MenuFor(params string[] roles)
        {
            var admin = new Mock<IAdminContext>();
            admin.Setup(o => o.UserProfile).Returns(new AdminUserProfile { UserName = "menu" });
            admin.Setup(o => o.IsUserInRole(It.IsAny<string>())).Returns((string role) => roles.Contains(role));
            AdminContext.Current = admin.Object;
            try
            {
                var provider = new MainMenuProvider(new Mock<IEntityDefinitionProvider>().Object, new Mock<IFormRepository>().Object, new Mock<IUnitOfWorkFactory>().Object);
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
            var admin = MenuFor("BRARETIA_Admin");
            var editor = MenuFor("CMS_Editor");

            Assert.Contains("Search Indexing", admin);
            Assert.DoesNotContain("Search Indexing", editor);
            Assert.Contains("Jobs", editor);
            Assert.Contains("Administration", editor);
        }
    }
}
