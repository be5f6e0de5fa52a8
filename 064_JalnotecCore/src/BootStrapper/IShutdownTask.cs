using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.BootStrapper
{
    /// <summary>
    /// A task that will executed when the process exits after all web requests are completed.
    ///
    /// IMPLEMENTATION NOTES:
    /// 1.  Singleton Lifestyle and the scoped dependencies in `Execute()` results in an out of scope exception
    /// 2.  TransientLifestyle or PerRequestLifestyle is preferred.
    /// 3.  They are Discovered by name in the default bootstrapper and executed first in, first out. (Needs extension to support anything beyond that)
    /// 4.  Tasks are only executed when a web request has been done since the last restart. Scheduling one at process start is not a guaranteed execution.
    /// 5.  Tasks are time-boxed to a finite set of seconds, configured in JalnotecSettings > ConfigSettings > Application > ShutdownTaskTimeoutSeconds (defaulted to 9).  Not all tasks will run to completion if the list goes beyond the time allowed.
    /// 6.  Each task is executed in its own blocking call.  A task with a timeout or error will not prevent the execution of other tasks in the list.
    /// </summary>
    public interface IShutdownTask : IMultiInstanceDependency, IExtension
    {
        /// <summary>
        /// Implementors should use this method to catch internal exceptions and prevent throwing any unhandled ones.
        /// It will be wrapped in a try/catch block within the process to handle any exceptions, logging will not be configurable.
        /// </summary>
        void Run();
    }
}
