/*
 * Starts the hourly email queue processor during startup by resolving IEmailQueueProcessor from
 * the dependency locator. The matching shutdown task later stops the timer on the instance it
 * resolves.
 */
namespace Jalnotec.Core.Plugins.Email
{
    using System.Web.Http;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Owin;

    [BootStrapperOrder(999)]
    public class EmailQueueProcessorStartupTask : IStartupTask, IMultiInstanceDependency, IDependency, IExtension
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            DependencyLocator.Current.GetInstance<IEmailQueueProcessor>().StartEmailQueueProcessor();
        }
    }
}
