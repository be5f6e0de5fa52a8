using System.Web.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Owin;

namespace Jalnotec.WebFramework.Theming.ThemeSourceWatcher
{
    /// <summary>
    /// After the themes on disk (LoadCMSDataStartupTask, order 50), loads the themes of the theme
    /// sources' local copies, then starts the singleton watcher that ThemeSourceWatcherShutdownTask
    /// stops.
    /// </summary>
    [BootStrapperOrder(999)]
    public class ThemeSourceWatcherStartupTask : IStartupTask, IMultiInstanceDependency, IDependency, IExtension
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            DependencyLocator.Current.GetInstance<IThemeSourceDataLoader>().ReloadAllThemes();
            DependencyLocator.Current.GetInstance<IThemeSourceWatcher>().StartThemeSourceWatcher();
        }
    }
}
