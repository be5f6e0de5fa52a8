/*
 * Unity interception call handler that writes a debug log entry before and after the intercepted
 * call, tagged with the reflected type's name, and reports how many milliseconds the rest of the
 * pipeline took.
 */
using System.Diagnostics;
using System.Reflection;

using Jalnotec.Common.Logging;
using Jalnotec.IocContainer.Unity.AOP;

using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.IocContainer.Unity.AOP
{
    public class PerformanceLogHandler : ICallHandler
    {
        public int Order { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            var name = input.MethodBase.ReflectedType.Name;
            LogHelper.For(this).Debug("Entering " + input.MethodBase.Name + "...", name);
            var watch = new Stopwatch();
            watch.Start();
            var result = getNext()(input, getNext);
            watch.Stop();
            // The exit entry is written whether or not the returned result carries an exception,
            // because result.Exception is never checked here.
            LogHelper.For(this).Debug($"Exiting {input.MethodBase.Name} ... Elapsed Milliseconds: {watch.ElapsedMilliseconds}", name);
            return result;
        }
    }
}
