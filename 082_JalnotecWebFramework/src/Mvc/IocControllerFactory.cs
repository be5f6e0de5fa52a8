namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using System.Web.Mvc;
    using System.Web.Routing;

    /// <summary>
    /// The IoC controller factory.
    /// </summary>
    public class IocControllerFactory : DefaultControllerFactory
    {
        protected readonly IDependencyLocator DependencyLocator;

        public IocControllerFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        protected override Type GetControllerType(RequestContext requestContext, string controllerName)
        {
            try
            {
                // The type comes from a fully resolved instance. That instance is discarded, and
                // CreateController resolves another one.
                return this.GetInstance(requestContext, controllerName).GetType();
            }
            catch (Exception ex)
            {
                try
                {
                    // The standard lookup is tried only after the container fails. The error is
                    // logged only if both fail.
                    return base.GetControllerType(requestContext, controllerName);
                }
                catch (Exception)
                {
                    // The container's exception is the one logged, while the rethrown exception is
                    // the one from the standard lookup.
                    LogHelper.For(this).Error($"There was an error resolving a controller ({controllerName}) using IOC, there was also an error trying to resolve the traditional way", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates the specified controller by using the specified request context.
        /// </summary>
        /// <returns>The controller.</returns>
        /// <param name="requestContext">The request context.</param><param name="controllerName">The name of the controller.</param><exception cref="T:System.Web.HttpException">
        /// <paramref name="controllerName" /> is null or empty.
        /// </exception><exception cref="T:System.InvalidOperationException">An instance of <paramref name="controllerName" /> cannot be created.</exception>
        public override IController CreateController(RequestContext requestContext, string controllerName)
        {
            try
            {
                return this.GetInstance(requestContext, controllerName);
            }
            catch (Exception ex)
            {
                try
                {
                    return base.CreateController(requestContext, controllerName);
                }
                catch (Exception)
                {
                    LogHelper.For(this).Error($"There was an error resolving a controller ({controllerName}) using IOC, there was also an error trying to resolve the traditional way", ex);
                    throw;
                }
            }
        }

        private IController GetInstance(RequestContext requestContext, string controllerName)
        {
            var nameToLookup = controllerName;
            // Only a route data token named "area" changes the key. A null area value gives a key
            // that starts with ":".
            if (requestContext.RouteData.DataTokens.TryGetValue("area", out var area))
            {
                var matchingArea = area == null ? string.Empty : area.ToString();

                // Specifically create the controller using the format : area + ":" + controllerName
                // When we register, we are registering with area + ":" + controllerName : ex admin:PageController or plugins.search:SearchController
                nameToLookup = matchingArea + ":" + controllerName;
            }

            // The key is lowercased, so registrations must use lowercase names. For example, area
            // "Admin" with controller "Search" is looked up as "admin:search".
            return this.DependencyLocator.GetInstance<IController>(nameToLookup.ToLower());
        }
    }
}
