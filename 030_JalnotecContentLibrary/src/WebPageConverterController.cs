/*
 * Exposes an action that runs WebPageConverter.ToCmsPages and shows its text output in the
 * browser, only for users with the BRARETIA_Admin role.
 */
using System.Security;
using System.Web;
using System.Web.Mvc;
using JalnoTec.Model.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Extensions;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary
{
    public class WebPageConverterController : BaseController
    {
        protected readonly WebPageConverter WebPageConverter;

        public WebPageConverterController(WebPageConverter webPageConverter, IContextProvider contextProvider, IUnitOfWork unitOfWork)
            : base(contextProvider, unitOfWork)
        {
            WebPageConverter = webPageConverter;
        }

        public ActionResult Index()
        {
            // Guests and users without the BRARETIA_Admin role get a SecurityException, not a redirect.
            if (this.ContextProvider.CurrentUserProfile == null ||
                !this.ContextProvider.CurrentUserProfile.HasRole("BRARETIA_Admin"))
            {
                throw new SecurityException("The current user is not authorized to run this.");
            }

            var allPages = this.WebPageConverter.ToCmsPages();

            // Encoding happens before newlines are swapped for <br/>, so the output text is
            // escaped while the inserted line-break tags stay as markup.
            return this.Content(HttpUtility.HtmlEncode(allPages).Replace(System.Environment.NewLine, "<br/>"));
        }
    }
}
