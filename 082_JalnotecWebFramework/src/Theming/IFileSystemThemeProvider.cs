/*
 * Declares a provider, extending ISingletonLifetime, that holds FileSystemTheme entries added from
 * a ThemeDto under a Guid and read back by Guid or by name, along with virtual path checks.
 */
namespace Jalnotec.WebFramework.Theming
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IFileSystemThemeProvider : ISingletonLifetime, IDependency
    {
        void Add(ThemeDto themeDto, Guid themeId);

        FileSystemTheme Get(Guid themeId);

        FileSystemTheme GetByName(string name);

        bool FileExists(string virtualFilePath);

        string MapPath(string virtualFilePath);
    }
}
