/*
 * Stops the email queue timer at shutdown by resolving IEmailQueueProcessor and calling
 * StopEmailQueueProcessor. It stops a timer only if the resolved instance is the one that was
 * started.
 */
namespace Jalnotec.Core.Plugins.Email
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;

    public class EmailQueueProcessorShutdownTask : IShutdownTask, IMultiInstanceDependency, IDependency, IExtension
    {
        public void Run()
        {
            DependencyLocator.Current.GetInstance<IEmailQueueProcessor>().StopEmailQueueProcessor();
        }
    }
}
