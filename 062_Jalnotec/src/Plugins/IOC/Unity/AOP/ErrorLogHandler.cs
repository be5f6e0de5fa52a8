/*
 * Wraps the rest of an intercepted call and logs any exception thrown out of it, tagged
 * ReflectedType.Method, before rethrowing it unchanged.
 */
using System;
using Jalnotec.Common.Logging;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.Plugins.IOC.Unity.AOP
{
	public class ErrorLogHandler : ICallHandler
	{
		public int Order { get; set; }

		public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
		{
			try
			{
				return getNext.Invoke().Invoke(input, getNext);
			}
			catch (Exception exception)
			{
				// Only exceptions thrown out of getNext reach this catch; an exception carried
				// inside the returned IMethodReturn passes through unlogged.
				LogHelper.For(input.Target)
					.Error(
						exception.Message,
						exception,
						input.MethodBase.ReflectedType.Name + "." + input.MethodBase.Name);
				throw;
			}
		}
	}
}
