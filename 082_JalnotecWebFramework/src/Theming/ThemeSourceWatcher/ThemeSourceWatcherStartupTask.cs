using System.Web.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Owin;

namespace Jalnotec.WebFramework.Theming.ThemeSourceWatcher
{
    /// <summary>
    /// Starts the singleton watcher that ThemeSourceWatcherShutdownTask stops, after the themes on
    /// disk are loaded (LoadCMSDataStartupTask, order 50).
    /// </summary>
    [BootStrapperOrder(999)]
    public class ThemeSourceWatcherStartupTask : IStartupTask, IMultiInstanceDependency, IDependency, IExtension
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            DependencyLocator.Current.GetInstance<IThemeSourceWatcher>().StartThemeSourceWatcher();
        }
    }
}
