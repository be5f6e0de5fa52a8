using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Plugins.ReCaptcha;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using System.Threading.Tasks;

namespace Jalnotec.Core.WebApi
{
    public sealed class ValidateReCaptchaAttribute : ActionFilterAttribute
    {
        public string? Location { get; set; }

        /// <summary>
        /// On a failed check the action is short-circuited with 403, since base only runs the
        /// action while Result is unset.
        /// </summary>
        public override Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            if (!DependencyLocator.Current.GetInstance<IReCaptchaService>().ValidateRequest(this.Location))
            {
                context.Result = new ForbidResult();
            }

            return base.OnActionExecutionAsync(context, next);
        } 
    }
}
