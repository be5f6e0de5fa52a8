/*
 * Hands the cart to the injected customer order utilities to set its impersonated-by value after
 * lines are removed. Order 500 is the highest among the remove-lines pipes here and comes after
 * the handling recalculation at 400.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLines
{
    [DependencyName(nameof(SetImpersonatedBy))]
    public sealed class SetImpersonatedBy : IPipe<RemoveCartLinesParameter, RemoveCartLinesResult>
    {
        private readonly ICustomerOrderUtilities _customerOrderUtilities;

        public SetImpersonatedBy(ICustomerOrderUtilities customerOrderUtilities)
        {
            this._customerOrderUtilities = customerOrderUtilities;
        }

        public int Order => 500;

        public RemoveCartLinesResult Execute(IUnitOfWork unitOfWork, RemoveCartLinesParameter parameter, RemoveCartLinesResult result)
        {
            _customerOrderUtilities.SetImpersonatedBy(parameter.Cart);

            return result;
        }
    }
}
