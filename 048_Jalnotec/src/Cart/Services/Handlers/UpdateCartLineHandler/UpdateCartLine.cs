/*
 * Applies the quantity, unit of measure, cost code and notes from the update DTO to the cart line.
 * The quantity falls back to the current one and must be positive. It is then clamped to the
 * product's minimum and maximum in base units and passed through the rounding rules; any change
 * sets IsQtyAdjusted. For a line with a quote, the final quantity must also fit the quote's
 * limits. Every check comes before the first write, so a rejected update leaves the entity as it
 * was.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("UpdateCartLine")]
    public sealed class UpdateCartLine : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly IRoundingRulesProvider roundingRulesProvider;
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public UpdateCartLine(IOrderLineUtilities orderLineUtilities, IRoundingRulesProvider roundingRulesProvider, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.orderLineUtilities = orderLineUtilities;
            this.roundingRulesProvider = roundingRulesProvider;
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public override int Order => 600;

        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            CartLineDto cartLineDto = parameter.CartLineDto;
            OrderLine cartLine = result.GetCartLineResult.CartLine;
            // Handle QtyOrdered
            decimal qtyToUse = cartLineDto.QtyOrdered ?? cartLine.QtyOrdered;

            // A zero or negative result, including a null DTO quantity over a stored quantity of
            // 0, is refused before any clamping.
            if (qtyToUse <= decimal.Zero)
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.QuantityTooSmall, MessageProvider.Current.Quantity_Too_Small);

            // A null DTO cost code, or one equal under ordinal string comparison, counts as no
            // change and is allowed even when cost-code edits are off.
            if (!result.GetCartLineResult.GetCartResult.CanEditCostCode && cartLineDto.CostCode != null && !cartLineDto.CostCode.Equals(cartLine.CostCode))
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.CostCodeChangeNotAllowed, MessageProvider.Current.Cart_CostCodeChangeNotAllowed);

            // Fallback order for the unit: the DTO's, then the line's, then the product's default,
            // each skipped when blank.
            string unitOfMeasureToUse = !cartLineDto.UnitOfMeasure.IsBlank() ? cartLineDto.UnitOfMeasure :
                (!cartLine.UnitOfMeasure.IsBlank() ? cartLine.UnitOfMeasure :
                    cartLine.Product.UnitOfMeasure);

            // The whole block is skipped when neither limit is positive, so a 0 limit means
            // unbounded.
            if (cartLine.Product.MinimumOrderQty > 0 || cartLine.Product.MaximumOrderQty > 0)
            {
                // This is the factor from the chosen unit to base units, for example 12 for a
                // dozen. It falls back to 1 when no unit matches or the factor is not positive,
                // which also keeps the divisions below from dividing by zero.
                decimal unitOfMeasureConversion = cartLine.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == unitOfMeasureToUse && o.QtyPerBaseUnitOfMeasure > decimal.Zero)?.QtyPerBaseUnitOfMeasure ?? decimal.One;

                // Example: minimum 30, factor 12, quantity 2 gives 24 < 30, so the quantity
                // becomes Ceiling(30 / 12) = Ceiling(2.5) = 3, which is 36 base units.
                if (cartLine.Product.MinimumOrderQty > 0 && (qtyToUse * unitOfMeasureConversion) < cartLine.Product.MinimumOrderQty)
                {
                    qtyToUse = decimal.Ceiling((decimal)cartLine.Product.MinimumOrderQty / unitOfMeasureConversion);
                    result.IsQtyAdjusted = true;
                }

                // Example: maximum 100, factor 12, quantity 10 gives 120 > 100, so the quantity
                // becomes Floor(8.33) = 8, which is 96 base units. Because this runs after the
                // minimum check, the maximum wins when the two conflict.
                if (cartLine.Product.MaximumOrderQty > 0 && (qtyToUse * unitOfMeasureConversion) > cartLine.Product.MaximumOrderQty)
                {
                    qtyToUse = decimal.Floor((decimal)cartLine.Product.MaximumOrderQty / unitOfMeasureConversion);
                    result.IsQtyAdjusted = true;
                }
            }

            // Rounding applies to the already clamped quantity; any difference also marks the
            // quantity as adjusted.
            decimal newQtyOrdered = this.roundingRulesProvider.ApplyRoundingRules(cartLine.Product, unitOfMeasureToUse, qtyToUse);
            if (newQtyOrdered != qtyToUse)
            {
                result.IsQtyAdjusted = true;
            }

            if (cartLine.OrderLineRfq != null)
            {
                // A MaxQty of 0 disables the upper quote limit, but BreakQty01 is always enforced
                // as the lower one. Both are compared with the rounded quantity.
                if (cartLine.OrderLineRfq.MaxQty > decimal.Zero && (newQtyOrdered > cartLine.OrderLineRfq.MaxQty))
                {
                    return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.UpdateCartMaxQtyRule, MessageProvider.Current.Rfq_QuoteLine_QtyGreaterThanMaxQty);
                }

                if (newQtyOrdered < cartLine.OrderLineRfq.BreakQty01)
                {
                    return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.UpdateCartMinQtyRule, MessageProvider.Current.Rfq_QuoteLine_QtyLessThanMinQty);
                }
            }

            // The quantity goes through the order-line utilities rather than a direct property
            // set. Null DTO cost code and notes keep the line's existing values.
            this.orderLineUtilities.SetQtyOrdered(cartLine, newQtyOrdered);
            cartLine.UnitOfMeasure = unitOfMeasureToUse;
            cartLine.CostCode = cartLineDto.CostCode ?? cartLine.CostCode;
            cartLine.Notes = cartLineDto.Notes ?? cartLine.Notes;

            this.customerOrderUtilities.SetImpersonatedBy(result.GetCartLineResult.CartLine.CustomerOrder);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
