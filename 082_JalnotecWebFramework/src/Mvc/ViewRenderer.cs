namespace Jalnotec.WebFramework.Mvc
{
    using System.IO;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Jalnotec.Common.Dependencies;

    /// <summary>
    /// Renders a view or partial view to a string through the view engines, with a controller's context:
    /// the request's own, or one made here for a controller that the container creates outside a request.
    /// </summary>
    public class ViewRenderer
    {
        public ViewRenderer(ControllerContext controllerContext)
        {
            this.Context = controllerContext;
        }

        protected ControllerContext Context { get; }

        public static T CreateController<T>(RouteData routeData = null) where T : Controller
        {
            var controller = DependencyLocator.Current.GetInstance<T>();
            CreateControllerContext(controller, routeData);
            return controller;
        }

        /// <summary>
        /// Gives the controller a context on the current request, or on an empty request to the site's
        /// root when there is none; without route data the controller's own name is the route's.
        /// </summary>
        public static ControllerContext CreateControllerContext(Controller controller, RouteData routeData)
        {
            var httpContext = HttpContext.Current ?? new HttpContext(new HttpRequest(string.Empty, "http://localhost/", string.Empty), new HttpResponse(new StringWriter()));
            if (routeData == null)
            {
                routeData = new RouteData();
                routeData.Values["controller"] = controller.GetType().Name.Replace("Controller", string.Empty);
            }

            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(httpContext), routeData, controller);
            return controller.ControllerContext;
        }

        public string RenderView(string viewPath, object model)
        {
            return this.Render(ViewEngines.Engines.FindView(this.Context, viewPath, null), viewPath, model);
        }

        public string RenderPartialView(string viewPath, object model)
        {
            return this.Render(ViewEngines.Engines.FindPartialView(this.Context, viewPath), viewPath, model);
        }

        private string Render(ViewEngineResult result, string viewPath, object model)
        {
            if (result.View == null)
            {
                throw new FileNotFoundException("The view " + viewPath + " was not found in: " + string.Join(", ", result.SearchedLocations));
            }

            var viewData = new ViewDataDictionary(this.Context.Controller.ViewData) { Model = model };
            using (var writer = new StringWriter())
            {
                result.View.Render(new ViewContext(this.Context, result.View, viewData, this.Context.Controller.TempData, writer), writer);
                result.ViewEngine.ReleaseView(this.Context, result.View);
                return writer.ToString();
            }
        }
    }
}
