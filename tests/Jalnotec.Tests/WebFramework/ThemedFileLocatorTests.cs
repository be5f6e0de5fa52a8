/*
 * Checks the order in which ThemedFileLocator looks for a view. It searches the themes of the
 * current hierarchy from child to parent, then the area and unthemed folders, then the
 * system-resource copies, and it looks for a resource theme only under SystemResources. FindView
 * mocks both file providers so that exactly the listed paths exist, fixes the hierarchy as Child
 * then Parent, marks the environment as development, and asks for a Home controller view in the
 * given area. When nothing exists, the locator throws an exception that lists every path it tried.
 */
namespace Jalnotec.Tests.WebFramework
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Plugins.SystemResources;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Theming;
    using Microsoft.Extensions.Hosting;
    using Moq;
    using Xunit;

    public class ThemedFileLocatorTests
    {
        private readonly Mock<IFileSystemThemeProvider> files = new Mock<IFileSystemThemeProvider>();
        private readonly Mock<ILegacySystemResourceFileProvider> resources = new Mock<ILegacySystemResourceFileProvider>();

        private string FindView(string viewName, string areaName, params string[] existingFiles)
        {
            // Both providers answer from the same list, so the returned path alone shows which
            // location won.
            this.files.Setup(o => o.FileExists(It.IsAny<string>())).Returns<string>(path => existingFiles.Contains(path));
            this.resources.Setup(o => o.FileExists(It.IsAny<string>())).Returns<string>(path => existingFiles.Contains(path));
            var themes = new Mock<IThemeProvider>();
            themes.Setup(o => o.GetCurrentThemeHierarchy()).Returns(new[] { new ThemeInfo { Name = "Child" }, new ThemeInfo { Name = "Parent" } });
            var development = new Mock<IHostEnvironment>();
            development.Setup(o => o.IsDevelopment()).Returns(true);

            // The cache manager and the content key provider are bare mocks.
            var locator = new ThemedFileLocator(Mock.Of<ICacheManager>(), themes.Object, this.files.Object, development.Object, this.resources.Object, Mock.Of<IContentCacheKeyProvider>());
            return locator.FindViewInCurrentTheme(viewName, new RouteDataProvider { ControllerName = "Home", AreaName = areaName });
        }

        [Fact]
        public void FindView_TakesTheFirstThemeInTheHierarchy_ThenUnthemedFiles_ThenSystemResources()
        {
            Assert.Equal("~/Themes/Parent/Views/Home/Index.cshtml", this.FindView("Index", null, "~/Views/Home/Index.cshtml", "~/Themes/Parent/Views/Home/Index.cshtml"));
            // The child theme's Shared folder beats the parent theme's Home folder, because each
            // theme is searched in full before the next one.
            Assert.Equal("~/Themes/Child/Views/Shared/Index.cshtml", this.FindView("Index", null, "~/Themes/Parent/Views/Home/Index.cshtml", "~/Themes/Child/Views/Shared/Index.cshtml"));
            // With an area, the area's Shared folder comes before the unthemed Views/Home.
            Assert.Equal("~/Areas/Admin/Views/Shared/Index.cshtml", this.FindView("Index", "Admin", "~/Views/Home/Index.cshtml", "~/Areas/Admin/Views/Shared/Index.cshtml"));
            // An unthemed view outranks its system-resource copy.
            Assert.Equal("~/Views/Home/Index.cshtml", this.FindView("Index", null, "~/Views/Home/Index.cshtml", "~/SystemResources/Views/Home/Index.cshtml"));
            Assert.Equal("~/SystemResources/Views/Home/Index.cshtml", this.FindView("Index", null, "~/SystemResources/Views/Home/Index.cshtml"));
            // A name that starts with a slash is taken as a path and only gets the ~ in front.
            Assert.Equal("~/Views/Custom/Page.cshtml", this.FindView("/Views/Custom/Page.cshtml", null, "~/Views/Custom/Page.cshtml"));
        }

        [Fact]
        public void FindView_SearchesAResourceThemeOnlyInSystemResources_AndListsEveryPlaceTriedWhenNothingIsFound()
        {
            // This is set before FindView, whose own setups replace only FileExists, so it still
            // holds during the call.
            this.resources.Setup(o => o.ThemeExists("Parent")).Returns(true);

            // Once Parent is a resource theme, its copy under ~/Themes is passed over for the one
            // under SystemResources.
            Assert.Equal("~/SystemResources/Themes/Parent/Views/Home/Index.cshtml", this.FindView("Index", null, "~/Themes/Parent/Views/Home/Index.cshtml", "~/SystemResources/Themes/Parent/Views/Home/Index.cshtml"));

            // No path exists at all, so every lookup fails and the locator throws.
            var exception = Assert.Throws<InvalidOperationException>(() => this.FindView("Missing", null));
            Assert.Contains("~/Themes/Child/Views/Shared/Missing.cshtml", exception.Message);
            Assert.Contains("~/SystemResources/Themes/Parent/Views/Home/Missing.cshtml", exception.Message);
            Assert.Contains("~/SystemResources/Views/Shared/Missing.cshtml", exception.Message);
        }
    }
}
