/*
 * Dependency contract that finds view paths in the current theme from either a RouteDataProvider
 * or MVC RouteData, and file paths in the current theme or a named theme.
 */
using System.Web.Routing;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IThemedFileLocator : IDependency
    {
        string FindViewInCurrentTheme(string viewName, RouteDataProvider routeDataProvider);

        string FindViewInCurrentTheme(string viewName, RouteData routeData);

        string FindFileInCurrentTheme(string filePath);

        string FindFileInTheme(string filePath, string themeName);
    }
}
