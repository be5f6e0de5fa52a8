namespace Jalnotec.WebFramework.Mvc
{
    using System.Web.Mvc;

    using Jalnotec.Common.Extensions;

    /// <summary>
    /// Controller called when the WebSite is not found.
    /// </summary>
    public sealed class NullWebsiteController : Controller
    {
        public ActionResult Index()
        {
            // Returns 404 with the host that failed to resolve to a site.
            return this.HttpNotFound("WebSite for Domain " + this.Request.ActualUrl().Host + " was not found.");
        }
    }
}
