/*
 * View result whose view name is replaced at construction by the path IThemedFileLocator finds in
 * the current theme for that name and the route data. BaseController.View uses it.
 */
using System;
using System.Web.Mvc;

using Jalnotec.Common.Dependencies;

namespace Jalnotec.WebFramework.Theming
{
    [Obsolete("This does not work when a theme is loaded from a theme source.")]
    public class ThemedViewResult : ViewResult
    {
        public ThemedViewResult(string viewName, ControllerContext controllerContext)
        {
            IThemedFileLocator themedFileLocator = DependencyLocator.Current.GetInstance<IThemedFileLocator>();
            ViewName = themedFileLocator.FindViewInCurrentTheme(viewName, controllerContext.RouteData);
        }
    }
}
