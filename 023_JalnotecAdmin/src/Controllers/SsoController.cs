/*
 * Serves the admin SSO client screens as partial views: Clients shows the Client view when an id
 * is given, and the default view when the id is empty or whitespace.
 */
namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Admin:Sso"), AdminAuthorization]
    public class SsoController : Controller
    {
        [ReturnIndexForNonAjaxRequests]
        public ActionResult Clients(string id = "")
        {
            return !string.IsNullOrWhiteSpace(id) ? this.PartialView("Client") : this.PartialView();
        }
    }
}
