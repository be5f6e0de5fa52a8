namespace Jalnotec.WebFramework.Theming
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IThemeLoader : IDependency
    {
        /// <summary>
        /// Writes a parsed theme into the database.
        /// </summary>
        void LoadIntoDatabase(ThemeDto themeDto);
    }
}
