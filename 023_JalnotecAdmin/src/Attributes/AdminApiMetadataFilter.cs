namespace Jalnotec.Admin.Attributes
{
    using System.Net;
    using System.Net.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Filters;

    using Microsoft.AspNet.OData;

    /// <summary>
    /// The admin OData service's document and $metadata, which no entity controller guards, answer
    /// only a signed-in administrator allowed in the console; other requests get 401.
    /// </summary>
    public class AdminApiMetadataFilter : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (!(actionContext.ControllerContext.Controller is MetadataController))
            {
                return;
            }

            var adminContext = AdminContext.Current;
            if (adminContext.UserProfile == null || !adminContext.UserIsAllowedInConsole())
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
            }
        }
    }
}
