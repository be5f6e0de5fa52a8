namespace Jalnotec.WebFramework.Theming
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IThemeLoader : IDependency
    {
        /// <summary>
        /// Writes a parsed theme into the database; a theme from a theme source is kept under that source.
        /// </summary>
        void LoadIntoDatabase(ThemeDto themeDto, ThemeSource themeSource = null);
    }
}
