/*
 * Declares parsing a theme, either into a given ThemeDto or from a location into a returned
 * ThemeDto, relative to a root path.
 */
namespace Jalnotec.WebFramework.Theming
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IThemeParser : IDependency
    {
        void ParseTheme(ThemeDto themeDto, string themeSourceRootPath);

        ThemeDto ParseTheme(string themeLocation, string themeSourceRootPath);
    }
}
