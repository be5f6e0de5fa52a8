/*
 * Lets an admin in a system or implementer role run the web page conversion to CMS pages and read
 * its text report in the browser. The class-level AdminAuthorization and
 * ReturnIndexForNonAjaxRequests attributes apply to Index in addition to its own role check.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Security;
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Admin.Services;
    using Jalnotec.ContentLibrary;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Admin:WebPageConverter")]
    [AdminAuthorization]
    [ReturnIndexForNonAjaxRequests]
    public class WebPageConverterController : Controller
    {
        protected readonly WebPageConverter WebPageConverter;

        public WebPageConverterController(WebPageConverter webPageConverter)
        {
            this.WebPageConverter = webPageConverter;
        }

        public ActionResult Index()
        {
            // On top of the admin authorization, only the BRARETIA_System or BRARETIA_Implementer roles may
            // run the conversion. Everyone else gets a SecurityException.
            if (!AdminContext.Current.IsUserInRole("BRARETIA_System") && !AdminContext.Current.IsUserInRole("BRARETIA_Implementer"))
            {
                throw new SecurityException("The current user is not authorized to run this.");
            }
            
            // Reached only after the role check passes, so a refused user never gets to the site
            // context or the converter.
            SiteContext.AllowForAdmin();

            // The report is HTML-encoded before newlines become <br/>, so its own text cannot add
            // markup while the inserted line breaks still render as breaks.
            return this.Content(System.Web.HttpUtility.HtmlEncode(this.WebPageConverter.ToCmsPages()).Replace(Environment.NewLine, "<br/>"));
        }
    }
}
