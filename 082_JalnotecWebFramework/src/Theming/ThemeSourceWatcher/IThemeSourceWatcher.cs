/*
 * Contract to start and stop periodic theme source polling, registered with a singleton lifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming.ThemeSourceWatcher
{
    public interface IThemeSourceWatcher : ISingletonLifetime
    {
        void StartThemeSourceWatcher();

        void StopThemeSourceWatcher();
    }
}
