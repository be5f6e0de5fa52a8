/*
 * Builds a partial view result whose view name is resolved at construction by the registered
 * IThemedFileLocator, from the requested name and the controller's route data.
 */
namespace Jalnotec.WebFramework.Theming
{
    using System.Web.Mvc;

    using Jalnotec.Common.Dependencies;

    public class ThemedPartialViewResult : PartialViewResult
    {
        public ThemedPartialViewResult(string viewName, ControllerContext controllerContext)
        {
            var themedFileLocator = DependencyLocator.Current.GetInstance<IThemedFileLocator>();
            ViewName = themedFileLocator.FindViewInCurrentTheme(viewName, controllerContext.RouteData);
        }
    }
}
