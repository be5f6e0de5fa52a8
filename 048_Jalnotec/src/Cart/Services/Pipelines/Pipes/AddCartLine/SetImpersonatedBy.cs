/*
 * Hands the cart to ICustomerOrderUtilities.SetImpersonatedBy and passes the result through
 * unchanged. It has no condition of its own. So it makes the call whenever the pipeline reaches
 * it, even when the line already existed or its quantity was zero.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class SetImpersonatedBy : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public SetImpersonatedBy(ICustomerOrderUtilities customerOrderUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public int Order
        {
            get { return 700; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            this.customerOrderUtilities.SetImpersonatedBy(parameter.Cart);
            return result;
        }
    }
}
