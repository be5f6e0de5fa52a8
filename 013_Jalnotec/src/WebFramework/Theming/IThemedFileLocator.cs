using System;
using System.Web.Routing;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    /// <summary>
    /// Locates the correct theme's files. Typically, theme image files will not be referenced directly. Instead this is used so that the correct theme file can be used even when previewing a split test version of a website that uses a theme different than what is currently selected.
    /// </summary>
    public interface IThemedFileLocator : IDependency
    {
        /// <summary>
        /// Find the correct view in the current theme's page source.
        /// </summary>
        /// <remarks>
        /// This method uses the current theme source path (the default ~/Views folder or a connected Git repository) and the website defined in routing for the current request to find the current theme ID (first from a split test and then from website_theme) and then find the path in theme_source_path which could be a path to a repository cache folder or the ~/Views folder. This only works on pages. No support for widgets at this time.
        /// </remarks>
        /// <param name="viewName">The name of the view.</param>
        /// <param name="routeDataProvider">proivder used to retrieve route data</param>
        /// <returns>Path to theme-specific view, or null if not found.</returns>
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        string FindViewInCurrentTheme(string viewName, RouteDataProvider routeDataProvider);

        /// <summary>
        /// Find the correct view in the current theme's page source.
        /// </summary>
        /// <remarks>
        /// This method uses the current theme source path (the default ~/Views folder or a connected Git repository) and the website defined in routing for the current request to find the current theme ID (first from a split test and then from website_theme) and then find the path in theme_source_path which could be a path to a repository cache folder or the ~/Views folder. This only works on pages. No support for widgets at this time.
        /// </remarks>
        /// <param name="viewName">The name of the view.</param>
        /// <param name="routeData"></param>
        /// <returns>Path to theme-specific view, or null if not found.</returns>
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        string FindViewInCurrentTheme(string viewName, RouteData routeData);

        /// <summary>
        /// Find a the correct file path file in current theme's resource folder. Typically used for image files, JS, CSS, and fonts.
        /// </summary>
        /// <remarks>This method uses the current theme source path(the default ~/Views folder or a connected Git repository) and the website defined in routing for the current request to find the current theme ID(first from a split test and then from website_theme) and then find the path in theme_source_path which could be a path to a repository cache folder or the ~/Views folder. It then returns the found path ID or uses the original path if it does not exist within the theme.</remarks>
        /// <param name="filePath">The virtual path of the file with or without a tilde (~) at the start.</param>
        /// <returns>Path to theme-specific file or original path.</returns>
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        string FindFileInCurrentTheme(string filePath);

        /// <summary>
        /// Find a the correct file path file in a specific theme or theme source's resource folder. Typically used for image files, JS, CSS, and fonts.
        /// </summary>
        /// <remarks>This method uses the provided theme ID and theme source ID to find the correct theme path and uses the passed-in file path to locate the correct file within the theme. If the file does not exist within the current theme, it is not returned, small icon will be rendered instead.</remarks>
        /// <param name="filePath">The virtual path of the file with or without a tilde (~) at the start.</param>
        /// <param name="themeName">The current theme name provided from override or current theme.</param>
        /// <param name="themeSourceId">The current theme source ID provided from override or current theme.</param>
        /// <returns>Path to theme-specific file or small template icon if the file is not found.</returns>
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        string FindFileInTheme(string filePath, string themeName, Guid? themeSourceId);
    }
}
