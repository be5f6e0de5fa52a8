/*
 * A ViewResult whose view name is replaced at construction by IThemedFileLocator's lookup of that
 * view in the current theme, using the controller's route data.
 */
using System.Web.Mvc;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemedViewResult : ViewResult
    {
        public ThemedViewResult(string viewName, ControllerContext controllerContext)
        {
            var themedFileLocator = DependencyLocator.Current.GetInstance<IThemedFileLocator>();
            ViewName = themedFileLocator.FindViewInCurrentTheme(viewName, controllerContext.RouteData);
        }
    }
}
