using System.Reflection;
using Jalnotec.Core.Interfaces.Data;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.Plugins.IOC.Unity
{
	/// <summary>
	/// Runs the intercepted call under the retry policy, with the unit of work taken from the
	/// target's base class.
	/// </summary>
	public class TransactionHandler : ICallHandler
	{
		private IRetryPolicy retryPolicy;

		public TransactionHandler(IRetryPolicy retryPolicy)
		{
			this.retryPolicy = retryPolicy;
		}

		public int Order { get; set; }

		public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
		{
			// Expects a field named UnitOfWork on the target's direct base type; if it is missing,
			// GetField returns null and this throws.
			var unitOfWork =
				(IUnitOfWork)input.Target.GetType().BaseType
					.GetField("UnitOfWork", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
					.GetValue(input.Target);

			IMethodReturn returnMessage = null;

			// The policy may run the call more than once; only the last result is returned.
			retryPolicy.Execute(() =>
			{
				returnMessage = getNext.Invoke().Invoke(input, getNext);
			}, unitOfWork);

			return returnMessage;
		}
	}
}
