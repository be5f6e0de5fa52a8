/*
 * Passes the cart to ICustomerOrderUtilities.SetImpersonatedBy at Order 400, after the other
 * RemoveCartLine pipes. It does not check WasRemoved, so it runs even when no line was removed.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLine
{
	public sealed class SetImpersonatedBy : IPipe<RemoveCartLineParameter, RemoveCartLineResult>
	{
		private readonly ICustomerOrderUtilities _customerOrderUtilities;

		public SetImpersonatedBy(ICustomerOrderUtilities customerOrderUtilities)
		{
			_customerOrderUtilities = customerOrderUtilities;
		}

		public int Order => 400;

		public RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
		{
			_customerOrderUtilities.SetImpersonatedBy(parameter.Cart);

			return result;
		}
	}
}
