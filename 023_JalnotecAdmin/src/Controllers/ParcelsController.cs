namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The console's payment service page (written from its view, Areas/Admin/Views/Parcels/PaymentService): the
    /// payment service's address, its environment key and the administrator's token.
    /// </summary>
    [DependencyName("Admin:Parcels"), AdminAuthorization]
    public class ParcelsController : Controller
    {
        [ReturnIndexForNonAjaxRequests]
        public ActionResult PaymentService()
        {
            return this.PartialView();
        }
    }
}
