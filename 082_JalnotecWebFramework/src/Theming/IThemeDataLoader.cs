/*
 * Dependency contract with a single LoadThemes call.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IThemeDataLoader : IDependency
    {
        void LoadThemes();
    }
}
