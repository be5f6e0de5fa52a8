/*
 * Stops POST and PUT requests to ApiController actions whose model binding failed, answering with
 * the framework's invalid-model-state response before the action runs.
 */
namespace Jalnotec.Core.WebApi
{
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    using global::System.Web.Http;
    using global::System.Web.Http.Controllers;
    using global::System.Web.Http.Filters;
    using global::System.Web.Http.Results;

    public class ModelStateValidationFilter : ActionFilterAttribute
    {
        public override async Task OnActionExecutingAsync(HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            if (actionContext.ControllerContext.Controller is ApiController controller)
            {
                // Other methods, such as GET or DELETE, reach the action even when model state is
                // invalid.
                if (actionContext.Request.Method == HttpMethod.Post || actionContext.Request.Method == HttpMethod.Put)
                {
                    if (!actionContext.ModelState.IsValid)
                    {
                        // Setting Response short-circuits the pipeline: the action is skipped and
                        // the client gets a 400 carrying the model state errors.
                        actionContext.Response = await new InvalidModelStateResult(actionContext.ModelState, controller).ExecuteAsync(cancellationToken);
                    }
                }
            }

            await base.OnActionExecutingAsync(actionContext, cancellationToken);
        }
    }
}
