namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The console's debug tools (written from their views, Areas/Admin/Views/Debug, which the top bar's debug menu
    /// opens): the API tester, the content creators and the plug-ins, each a template that the console's script
    /// fills, and the diagnostic information.
    /// </summary>
    [DependencyName("Admin:Debug"), AdminAuthorization]
    public class DebugController : Controller
    {
        [ReturnIndexForNonAjaxRequests]
        public ActionResult ApiTester()
        {
            return this.PartialView();
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult ContentCreators()
        {
            return this.PartialView();
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult Plugins()
        {
            return this.PartialView();
        }

        /// <summary>The diagnostic information: the top bar's page, and the About page's debug tab (a child action).</summary>
        [ReturnIndexForNonAjaxRequests]
        public ActionResult Information()
        {
            return this.PartialView();
        }
    }
}
