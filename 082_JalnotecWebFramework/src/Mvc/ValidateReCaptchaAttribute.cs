/*
 * Action filter that asks the reCAPTCHA service, resolved on each call, to validate the request
 * for the configured Location; on failure it sets a 403 result, which MVC returns instead of
 * running the action.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Net;
    using System.Web.Mvc;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.ReCaptcha;

    public class ValidateReCaptchaAttribute : ActionFilterAttribute
    {
        public string Location { get; set; }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var reCaptchaService = DependencyLocator.Current.GetInstance<IReCaptchaService>();

            if (!reCaptchaService.ValidateRequest(this.Location))
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.Forbidden);
            }

            base.OnActionExecuting(filterContext);
        }
    }
}
