/*
 * Chooses a shipping method and charge for the cart during cart pricing. Execute skips the work
 * when there is no user profile or remembered profile, or when the caller turns shipping off.
 * Otherwise RecalculateShipping first runs the cart pipeline's handling calculation, then asks
 * GetShippingCost to pick one ShippingCost from the shipping pipeline's list. It writes that
 * cost's ShipVia and rounded amount onto the cart. A change of ship via flags the cart for
 * promotion and tax recalculation, and selection errors go onto the pricing result's code and
 * messages.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pipelines.Shipping;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Data.Entities;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetCartPricingPipes
{
    public sealed class CalculateShipping : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        /// <summary>
        /// Lazy, so the shipping pipeline is resolved only once shipping is actually calculated.
        /// </summary>
        private readonly Lazy<IShippingPipeline> shippingPipeline;
        private readonly ICartPipeline cartPipeline;

        public CalculateShipping(Lazy<IShippingPipeline> shippingPipeline, ICartPipeline cartPipeline)
        {
            this.shippingPipeline = shippingPipeline;
            this.cartPipeline = cartPipeline;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetCartPricingResult Execute(IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            // When both profiles are null, shipping is left untouched and this pipe does not set
            // result.Cart.
            if (SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null)
            {
                return result;
            }

            if (!parameter.CalculateShipping)
            {
                return result;
            }

            RecalculateShipping(parameter.Cart, parameter.ShipViaId, result);
            result.Cart = parameter.Cart;
            return result;
        }

        private void RecalculateShipping(CustomerOrder customerOrder, Guid? shipViaId, GetCartPricingResult result)
        {
            // Handling is calculated through the cart pipeline before any costs are fetched, and
            // its result is checked by PipelineHelper.
            PipelineHelper.VerifyResults(cartPipeline.CalculateHandling(new CalculateHandlingParameter { Cart = customerOrder }));

            var shippingCost = this.GetShippingCost(customerOrder, shipViaId, result);

            // Compared before the cart is updated. A cart on ship via A with a chosen cost on B
            // sets both flags, while a cart with no ship via and no cost sets neither, because
            // null equals null.
            if (customerOrder.ShipViaId != shippingCost?.ShipVia?.Id)
            {
                customerOrder.RecalculatePromotions = true;
                customerOrder.RecalculateTax = true;
            }

            // A null cost, from a failed lookup or an empty list, clears ShipViaId and sets the
            // charges to zero.
            customerOrder.ShipViaId = shippingCost?.ShipVia?.Id;
            customerOrder.ShippingCharges = NumberHelper.RoundCurrency(shippingCost?.Cost ?? decimal.Zero);
        }

        /// <summary>
        /// Returns null on error. Otherwise it returns the first match in this order: the requested
        /// shipViaId, the cart's current ShipVia, the ship-to's then the bill-to's ShipViaId, the
        /// ship-to's then the bill-to's ShipCode, a default method of a primary carrier, any
        /// primary carrier, any default, and finally the first cost listed.
        /// </summary>
        private ShippingCost GetShippingCost(CustomerOrder customerOrder, Guid? shipViaId, GetCartPricingResult result)
        {
            var getShippingCostsParameter = new GetShippingCostsParameter
            {
                CustomerOrder = customerOrder
            };

            GetShippingCostsResult getShippingCostsResult = this.shippingPipeline.Value.GetShippingCosts(getShippingCostsParameter);
            // On failure the shipping messages are copied to the pricing result and no cost is
            // chosen.
            if (getShippingCostsResult.ResultCode != ResultCode.Success)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.OperationFailed;
                getShippingCostsResult.Messages.Each(m => result.Messages.Add(new ResultMessage { Message = m.Message }));
                return null;
            }

            IList<ShippingCost> shippingCosts = getShippingCostsResult.ShippingCosts;

            // An explicit shipViaId has no fallback. If it is not in the list, the result is
            // marked as an error with "Invalid ShipVia" and null is returned.
            if (shipViaId != null)
            {
                var shippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(shipViaId.Value));
                if (shippingCost == null)
                {
                    result.ResultCode = ResultCode.Error;
                    result.SubCode = SubCode.OperationFailed;
                    result.Messages.Add(new ResultMessage { Message = "Invalid ShipVia" });
                }
                return shippingCost;
            }

            // From here on, a miss falls through to the next rule instead of failing.
            if (customerOrder.ShipVia != null)
            {
                var shippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id.Equals(customerOrder.ShipVia.Id));
                if (shippingCost != null)
                {
                    return shippingCost;
                }
            }

            Jalnotec.Data.Entities.Customer shipTo = customerOrder.ShipTo;
            if (shipTo != null && shipTo.ShipViaId != null)
            {
                var shippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id == customerOrder.ShipTo.ShipViaId);
                if (shippingCost != null)
                {
                    return shippingCost;
                }
            }

            Jalnotec.Data.Entities.Customer billTo = customerOrder.Customer;
            if (billTo != null && billTo.ShipViaId != null)
            {
                var shippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Id == customerOrder.Customer.ShipViaId);
                if (shippingCost != null)
                {
                    return shippingCost;
                }
            }

            // The ShipCode rules match on the ship via's ShipCode rather than on its Id.
            if (customerOrder.ShipTo?.ShipCode != null)
            {
                var shippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.ShipCode == customerOrder.ShipTo.ShipCode);
                if (shippingCost != null)
                {
                    return shippingCost;
                }
            }

            if (customerOrder.Customer?.ShipCode != null)
            {
                var shippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.ShipCode == customerOrder.Customer.ShipCode);
                if (shippingCost != null)
                {
                    return shippingCost;
                }
            }

            // Ties within a rule go to the earliest entry in the list the shipping pipeline
            // returned.
            var primaryDefaultShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Carrier.IsPrimaryCarrier && s.ShipVia.IsDefault);
            if (primaryDefaultShippingCost != null)
            {
                return primaryDefaultShippingCost;
            }

            var primaryShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.Carrier.IsPrimaryCarrier);
            if (primaryShippingCost != null)
            {
                return primaryShippingCost;
            }

            var defaultShippingCost = shippingCosts.FirstOrDefault(s => s.ShipVia.IsDefault);
            if (defaultShippingCost != null)
            {
                return defaultShippingCost;
            }

            // Null when the shipping pipeline returned no costs.
            return shippingCosts.FirstOrDefault();
        }
    }
}
