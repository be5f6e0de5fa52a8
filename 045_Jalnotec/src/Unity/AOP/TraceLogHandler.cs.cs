/*
 * Writes Unity interception debug log entries, tagged with the intercepted method's reflected type
 * name, before and after the call passes down the handler pipeline.
 */
using Jalnotec.Data.Entities;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.IocContainer.Unity.AOP
{
    public class TraceLogHandler: ICallHandler {
        public int Order { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext) {
            ApplicationLog.Debug(input.MethodBase.ReflectedType.Name, "Entering " + input.MethodBase.Name);
            // Calling getNext() runs the remaining handlers and then the target method.
            var result = getNext()(input, getNext);
            ApplicationLog.Debug(input.MethodBase.ReflectedType.Name, "Exiting " + input.MethodBase.Name);
            return result;
        }
    }
}
