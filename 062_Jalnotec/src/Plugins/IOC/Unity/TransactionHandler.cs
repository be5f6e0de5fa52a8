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
			// The unit of work is the UnitOfWork field of the target's base type or, on ServiceBase, the
			// one its UnitOfWorkFactory field gives (the one the service's handlers run on); if neither is
			// there, GetField returns null and this throws.
			var baseType = input.Target.GetType().BaseType;
			var field = baseType.GetField("UnitOfWork", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			var unitOfWork = field != null
				? (IUnitOfWork)field.GetValue(input.Target)
				: ((IUnitOfWorkFactory)baseType.GetField("UnitOfWorkFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(input.Target)).GetUnitOfWork();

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
