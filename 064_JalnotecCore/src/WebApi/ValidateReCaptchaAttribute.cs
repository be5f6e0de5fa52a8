using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Plugins.ReCaptcha;

namespace Jalnotec.Core.WebApi
{
    public sealed class ValidateReCaptchaAttribute : ActionFilterAttribute
    {
        public string? Location { get; set; }

        /// <summary>
        /// On a failed check the action is short-circuited with 403, since Web API only runs the
        /// action while Response is unset.
        /// </summary>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            if (!DependencyLocator.Current.GetInstance<IReCaptchaService>().ValidateRequest(this.Location))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden);
            }

            base.OnActionExecuting(actionContext);
        }
    }
}
