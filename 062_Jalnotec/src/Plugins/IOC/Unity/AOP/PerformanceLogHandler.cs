/*
 * Writes a debug line before and after the rest of an intercepted call, the second one with the
 * whole milliseconds a stopwatch measured around it.
 */
using System.Diagnostics;
using Jalnotec.Common.Logging;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.Plugins.IOC.Unity.AOP
{
	public class PerformanceLogHandler : ICallHandler
	{
		public int Order { get; set; }

		public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
		{
			var reflectedTypeName = input.MethodBase.ReflectedType.Name;

			LogHelper.For(this).Debug("Entering " + input.MethodBase.Name + "...", reflectedTypeName);
			var stopwatch = new Stopwatch();
			stopwatch.Start();
			// There is no try/finally, so when the inner call throws, the exit line and its timing
			// are not written.
			var result = getNext.Invoke().Invoke(input, getNext);
			stopwatch.Stop();
			LogHelper.For(this).Debug(
				$"Exiting {input.MethodBase.Name} ... Elapsed Milliseconds: {stopwatch.ElapsedMilliseconds}",
				reflectedTypeName);

			return result;
		}
	}
}
