namespace Jalnotec.Tests.Themes
{
    using System;
    using System.Web.Mvc;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Mvc;
    using Xunit;

    /// <summary>
    /// GET FrontEndResources/{*path} (FrontEndResourceController, as the container makes it) answers a theme's published
    /// resource through the theme content provider, which reads the path in lower case; a named version is read
    /// through the version repository.
    /// </summary>
    public class FrontEndResourceTests
    {
        [Fact]
        public void AThemesPublishedScript_IsServedAtItsPath_AndAMissingOneIsNotFound()
        {
            var name = "Theme" + Guid.NewGuid().ToString("N");
            var resource = new FrontEndResource { Theme = new Theme { Name = name, IsSystemTheme = true }, Group = "scripts", Name = "app", Language = "JavaScript" };
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<FrontEndResourceVersion>().Insert(new FrontEndResourceVersion { FrontEndResource = resource, VersionNumber = 1, Content = "var app = 1;", PublishedOn = DateTimeOffset.Now });
            unitOfWork.Save();
            var controller = TestDatabase.Locator.GetInstance<FrontEndResourceController>();

            var script = (ContentResult)controller.Get("System/" + name + "/scripts/app.js", null, null, null);

            Assert.Equal("var app = 1;", script.Content);
            Assert.Equal("application/javascript", script.ContentType);
            Assert.Equal("var app = 1;", ((ContentResult)controller.Get("System/" + name + "/scripts/app.js", "1", null, null)).Content);
            Assert.IsType<HttpNotFoundResult>(controller.Get("System/" + name + "/scripts/other.js", null, null, null));
        }
    }
}
