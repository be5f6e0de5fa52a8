/*
 * An IDependency contract that maps a string path to a ThemeContentDto.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IThemeContentProvider : IDependency
    {
        ThemeContentDto GetByPath(string path);
    }
}
