/*
 * Sets the cart's order total from the customer order utilities and stamps the pricing time, but
 * only when the caller asks for a total. Both values are written onto the same cart object that
 * the result then points to. Its Order of 500 is the highest among the cart pricing pipes here,
 * against shipping's 200 and promotions' 300.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;

namespace Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetCartPricingPipes
{
    public sealed class CalculateOrderTotal : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public CalculateOrderTotal(ICustomerOrderUtilities customerOrderUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public int Order
        {
            get
            {
                return 500;
            }
        }

        public GetCartPricingResult Execute(IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            // With CalculateOrderTotal off, the result is returned as it is, so result.Cart holds
            // only whatever was already on it.
            if (!parameter.CalculateOrderTotal)
            {
                return result;
            }

            if (parameter.Cart.OrderLines.Any() == false)
            {
                parameter.Cart.OrderTotal = decimal.Zero;
            }

            result.Cart = parameter.Cart;
            result.Cart.OrderTotal = this.customerOrderUtilities.GetOrderTotal(parameter.Cart);
            // The time comes from DateTimeProvider.Current rather than from the system clock
            // directly.
            result.Cart.LastPricingOn = new DateTimeOffset?(DateTimeProvider.Current.Now);
            return result;
        }
    }
}
