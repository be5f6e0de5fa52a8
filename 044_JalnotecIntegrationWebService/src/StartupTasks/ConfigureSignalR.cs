/*
 * Startup task that replaces SignalR's hub activator with UnityHubActivator, so hubs are created
 * through the dependency container. The app builder and HTTP configuration it receives are not
 * used.
 */
namespace Jalnotec.Integration.WebService.StartupTasks
{
    using System.Web.Http;

    using Jalnotec.Admin;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;

    using Microsoft.AspNet.SignalR;
    using Microsoft.AspNet.SignalR.Hubs;

    using Owin;

    [BootStrapperOrder(25)]
    public class ConfigureSignalR : IStartupTask, IMultiInstanceDependency, IDependency, IExtension
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Registering on GlobalHost affects every hub created through the global resolver,
            // including IntegrationNotificationHub.
            GlobalHost.DependencyResolver.Register(typeof(IHubActivator), () => new UnityHubActivator());
        }
    }
}
