/*
 * Times each intercepted call into one process-wide Prometheus histogram labelled by type and
 * method. The static constructor creates the histogram once and caches the open generic handler
 * and pipe interface types. Invoke uses those types to choose the labels, then runs the rest of
 * the pipeline inside a timer and rethrows any exception the pipeline returned.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;

using Prometheus;

using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.IocContainer.Unity.AOP
{
    public class PrometheusDurationHandler : ICallHandler
    {
        private const string HistogramName = "braretia_duration_seconds";
        private static readonly Histogram Histogram;
        private static readonly Type HandlerType;
        private static readonly Type PipeType;
        public int Order { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            var method = input.MethodBase;
            var methodName = method.Name;
            var methodType = method.ReflectedType;
            var testType = input.Target.GetType();
            var type = testType.Name;

            if (input.Target is IPipeAssemblyFactory)
            {
                // For a pipe assembly factory, the type label is the method's first generic
                // argument with "Parameter" removed. For example, a method generic over
                // OrderParameter gives the label "Order", and the method label stays the method
                // name.
                type = method.GetGenericArguments().First().Name.Replace("Parameter", string.Empty);
            }
            else if (methodType != null && methodType.IsGenericType)
            {
                // When the reflected type's generic definition matches the open IHandler<,> or
                // IPipe<,> type, the type label becomes its first type argument minus "Parameter".
                // The method label is then the target's concrete class name instead of the method
                // name.
                if (HandlerType.IsAssignableFrom(methodType.GetGenericTypeDefinition()) ||
                    PipeType.IsAssignableFrom(methodType.GetGenericTypeDefinition()))
                {
                    type = methodType.GenericTypeArguments.First().Name.Replace("Parameter", string.Empty);
                    methodName = testType.Name;
                }
            }

            // Disposing the timer records the elapsed time into the labelled series. The
            // observation is therefore also taken when the exception below is rethrown inside the
            // using block.
            using (Histogram.WithLabels(type, methodName).NewTimer())
            {
                var result = getNext()(input, getNext);
                if (result.Exception != null)
                {
                    // Capture(...).Throw() rethrows the pipeline's exception with its original
                    // stack trace, so callers see a throw rather than a result object holding the
                    // exception.
                    ExceptionDispatchInfo.Capture(result.Exception).Throw();
                }

                return result;
            }
        }

        /// <summary>
        /// Runs once before the type is first used, so every handler instance shares the same
        /// histogram and cached types.
        /// </summary>
        static PrometheusDurationHandler()
        {
            Histogram = Metrics.CreateHistogram(HistogramName, HistogramName, new HistogramConfiguration { LabelNames = new[] { "type", "method" } });
            HandlerType = typeof(IHandler<,>);
            PipeType = typeof(IPipe<,>);
        }
    }
}
