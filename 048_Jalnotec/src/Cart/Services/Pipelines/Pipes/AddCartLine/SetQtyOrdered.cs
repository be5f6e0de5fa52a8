/*
 * Works out the working line's new quantity from the requested one. It then clamps that quantity
 * to the product's minimum and maximum order quantities, which are measured in base units, and
 * applies the product's rounding rules. The value is stored through
 * IOrderLineUtilities.SetQtyOrdered. Any change from clamping or rounding sets
 * result.IsQtyAdjusted.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    public sealed class SetQtyOrdered : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly IRoundingRulesProvider roundingRulesProvider;
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly CartSettings cartSettings;

        public SetQtyOrdered(IRoundingRulesProvider roundingRulesProvider, IOrderLineUtilities orderLineUtilities, CartSettings cartSettings)
        {
            this.roundingRulesProvider = roundingRulesProvider;
            this.orderLineUtilities = orderLineUtilities;
            this.cartSettings = cartSettings;
        }

        public int Order
        {
            get { return 500; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            if (parameter.QtyOrdered == null)
            {
                return result;
            }

            var cartLine = result.CartLine;
            // ReplaceOnAdd replaces the quantity except on Requisition carts, which always add to
            // it; existing 2 and request 3 give 3 when replacing and 5 when adding.
            var qtyOrdered = this.cartSettings.ReplaceOnAdd && parameter.Cart.Status != "Requisition"
                ? parameter.QtyOrdered.Value
                : (parameter.QtyOrdered.Value + cartLine.QtyOrdered);

            if ((cartLine.Product.MinimumOrderQty > 0 || cartLine.Product.MaximumOrderQty > 0))
            {
                // This is the factor from the line's unit to base units; it is 1 when the unit is
                // not listed or its factor is not positive.
                var quantityPerBaseUnitOfMeasure = cartLine.Product.ProductUnitOfMeasures.FirstOrDefault(
                        o => o.UnitOfMeasure == cartLine.UnitOfMeasure && o.QtyPerBaseUnitOfMeasure > 0)?.QtyPerBaseUnitOfMeasure ??
                    1;

                // With minimum 10, factor 4 and qty 2, the line has 8 base units, which is under
                // 10, so qty becomes Ceiling(2.5) = 3.
                if (cartLine.Product.MinimumOrderQty > 0 && qtyOrdered * quantityPerBaseUnitOfMeasure < cartLine.Product.MinimumOrderQty)
                {
                    qtyOrdered = decimal.Ceiling(cartLine.Product.MinimumOrderQty / quantityPerBaseUnitOfMeasure);
                    result.IsQtyAdjusted = true;
                }

                // With maximum 10, factor 4 and qty 3, the line has 12 base units, which is over
                // 10, so qty becomes Floor(2.5) = 2. The maximum is checked after the minimum, so
                // it wins when they conflict.
                if (cartLine.Product.MaximumOrderQty > 0 && qtyOrdered * quantityPerBaseUnitOfMeasure > cartLine.Product.MaximumOrderQty)
                {
                    qtyOrdered = decimal.Floor(cartLine.Product.MaximumOrderQty / quantityPerBaseUnitOfMeasure);
                    result.IsQtyAdjusted = true;
                }
            }

            // Rounding applies last, to the clamped value, and any difference it makes also flags
            // the adjustment.
            var adjustedQty = this.roundingRulesProvider.ApplyRoundingRules(cartLine.Product, cartLine.UnitOfMeasure, qtyOrdered);

            if (adjustedQty != qtyOrdered)
            {
                result.IsQtyAdjusted = true;
            }

            this.orderLineUtilities.SetQtyOrdered(cartLine, adjustedQty);

            return result;
        }
    }
}
