namespace Jalnotec.Core.WebApi
{
    using System.Collections.Generic;
    using System.Linq;

    using global::System.Web.Http.Controllers;
    using global::System.Web.Http;
    using global::System.Web.Http.Routing;

    public class InheritanceDirectRouteProvider : DefaultDirectRouteProvider
    {
        protected override IReadOnlyList<IDirectRouteFactory> GetActionRouteFactories(HttpActionDescriptor actionDescriptor)
        {
            // Passing true lets route attributes on base controller actions also apply to derived
            // controllers.
            return actionDescriptor.GetCustomAttributes<IDirectRouteFactory>(true);
        }

        /// <summary>
        /// Controllers written for ASP.NET Core give their prefix as a [Route] on the class; it is
        /// their prefix here too.
        /// </summary>
        protected override string GetRoutePrefix(HttpControllerDescriptor controllerDescriptor)
        {
            return base.GetRoutePrefix(controllerDescriptor) ?? ClassRoute(controllerDescriptor)?.Template;
        }

        /// <summary>
        /// Such a controller's actions without a route of their own answer at that prefix.
        /// </summary>
        protected override IReadOnlyList<IDirectRouteFactory> GetControllerRouteFactories(HttpControllerDescriptor controllerDescriptor)
        {
            return base.GetRoutePrefix(controllerDescriptor) == null && ClassRoute(controllerDescriptor) != null
                ? new IDirectRouteFactory[] { new RouteAttribute() }
                : base.GetControllerRouteFactories(controllerDescriptor);
        }

        /// <summary>
        /// The base controller's public generic helpers (Execute, ExecuteAsync) are no actions: a
        /// method with type parameters can't be called from a request, and at such a prefix they
        /// would answer a POST beside the controller's own action.
        /// </summary>
        public override IReadOnlyList<RouteEntry> GetDirectRoutes(HttpControllerDescriptor controllerDescriptor, IReadOnlyList<HttpActionDescriptor> actionDescriptors, IInlineConstraintResolver constraintResolver)
        {
            var actions = actionDescriptors.Where(o => !((o as ReflectedHttpActionDescriptor)?.MethodInfo.IsGenericMethodDefinition ?? false)).ToList();
            return base.GetDirectRoutes(controllerDescriptor, actions, constraintResolver);
        }

        private static RouteAttribute ClassRoute(HttpControllerDescriptor controllerDescriptor)
        {
            return controllerDescriptor.GetCustomAttributes<RouteAttribute>(false).FirstOrDefault();
        }
    }
}
