namespace Jalnotec.Core.WebApi
{
    using System.Collections.Generic;

    using global::System.Web.Http.Controllers;
    using global::System.Web.Http.Routing;

    public class InheritanceDirectRouteProvider : DefaultDirectRouteProvider
    {
        protected override IReadOnlyList<IDirectRouteFactory> GetActionRouteFactories(HttpActionDescriptor actionDescriptor)
        {
            // Passing true lets route attributes on base controller actions also apply to derived
            // controllers.
            return actionDescriptor.GetCustomAttributes<IDirectRouteFactory>(true);
        }
    }
}
