namespace Jalnotec.Admin.Controllers
{
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The console's job list (written from its view, Areas/Admin/Views/Job/JobList, which the top bar opens): a
    /// template that the console's script fills with the integration jobs.
    /// </summary>
    [DependencyName("Admin:Job"), AdminAuthorization]
    public class JobController : Controller
    {
        [ReturnIndexForNonAjaxRequests]
        public ActionResult JobList()
        {
            return this.PartialView();
        }
    }
}
