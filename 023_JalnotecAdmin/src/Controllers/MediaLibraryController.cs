namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The console's media library (written from its view, Areas/Admin/Views/MediaLibrary/Media): the file
    /// manager's widget over the CKFinder connector.
    /// </summary>
    [DependencyName("Admin:MediaLibrary"), AdminAuthorization]
    public class MediaLibraryController : Controller
    {
        [ReturnIndexForNonAjaxRequests]
        public ActionResult Media()
        {
            return this.PartialView();
        }
    }
}
