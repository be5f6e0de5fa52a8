/*
 * Times each intercepted call with a Prometheus histogram labelled by type and method, and
 * rethrows an exception carried in the returned result so that it surfaces as a throw. By default
 * the labels are the target's class name and the method name. For an IPipeAssemblyFactory target,
 * the type label is the method's first generic argument. For calls reflected from an IHandler<,>
 * or IPipe<,> type, the type label is that type's first generic argument and the target's class
 * name moves to the method label.
 */
using System;
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Prometheus;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.Plugins.IOC.Unity
{
	public class PrometheusDurationHandler : ICallHandler
	{
		private const string HistogramName = "braretia_duration_seconds";
		private static readonly Histogram Histogram;

		static PrometheusDurationHandler()
		{
			// The help text repeats the name, and the label order must match
			// WithLabels(objectName, methodName) below.
			Histogram = Metrics.CreateHistogram(HistogramName, HistogramName, new HistogramConfiguration { LabelNames = new[] { "type", "method" } });
			HandlerType = typeof(IHandler<,>);
			PipeType = typeof(IPipe<,>);
		}

		public int Order { get; set; }
		private static readonly Type HandlerType;
		private static readonly Type PipeType;

		public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
		{
			var method = input.MethodBase;
			var methodName = method.Name;
			var reflectedType = method.ReflectedType;
			var targetType = input.Target.GetType();
			var objectName = targetType.Name;
			// First() throws when the called method has no generic arguments.
			if (input.Target is IPipeAssemblyFactory)
			{
				objectName = method.GetGenericArguments()
					.First().Name
					.Replace("Parameter", string.Empty);
			}
			else if (reflectedType != null && reflectedType.IsGenericType)
			{
				if (HandlerType.IsAssignableFrom(reflectedType.GetGenericTypeDefinition()) || PipeType.IsAssignableFrom(reflectedType.GetGenericTypeDefinition()))
				{
					// Example: a call through IHandler<SaveOrderParameter, SaveOrderResult> on
					// class SaveOrderHandler gives the labels SaveOrder and SaveOrderHandler;
					// Replace strips every "Parameter" in the name.
					objectName = reflectedType.GenericTypeArguments
						.First().Name
						.Replace("Parameter", string.Empty);
					methodName = targetType.Name;
				}
			}

			// The timer records when it is disposed, so a duration is observed even when the
			// exception below is thrown.
			using (Histogram.WithLabels(objectName, methodName).NewTimer())
			{
				var result = getNext.Invoke().Invoke(input, getNext);
				if (result.Exception != null)
				{
					// ExceptionDispatchInfo rethrows the stored exception and keeps its original
					// stack trace.
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(result.Exception).Throw();
				}
				return result;
			}
		}
	}
}
