/*
 * Stops the theme source watcher's polling during shutdown, resolving the watcher from
 * DependencyLocator.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming.ThemeSourceWatcher
{
    public class ThemeSourceWatcherShutdownTask : IShutdownTask
    {
        public void Run()
        {
            DependencyLocator.Current.GetInstance<IThemeSourceWatcher>().StopThemeSourceWatcher();
        }
    }
}
