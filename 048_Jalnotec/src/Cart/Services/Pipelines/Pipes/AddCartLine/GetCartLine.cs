/*
 * Looks for an existing cart line that this add should reuse instead of creating a second line for
 * the same item. A line passed on the parameter wins outright. Otherwise the cart's lines are
 * scanned in line-number order, and the first match goes into result.CartLine. If none matches,
 * result.CartLine stays unset and CreateCartLine makes one.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class GetCartLine : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly IOrderLineUtilities orderLineUtilities;

        public GetCartLine(IOrderLineUtilities orderLineUtilities)
        {
            this.orderLineUtilities = orderLineUtilities;
        }

        public int Order
        {
            get { return 100; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            if (parameter.CartLine != null)
            {
                result.CartLine = parameter.CartLine;
                return result;
            }

            // A blank requested unit falls back to the product's default unit, so an add with no
            // unit can match a line stored in that unit.
            var unitOfMeasure = parameter.UnitOfMeasure.IsBlank() ? parameter.Product.UnitOfMeasure : parameter.UnitOfMeasure;

            // Sorting by Line makes the lowest-numbered match win when several lines qualify.
            foreach (var orderLine in parameter.Cart.OrderLines.OrderBy(o => o.Line).ToList())
            {
                // A match needs the same product, the same unit ignoring case, and the same VMI
                // bin, where null matches only null.
                if (orderLine.ProductId != parameter.Product.Id ||
                    !orderLine.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) ||
                    orderLine.VmiBinId != parameter.VmiBinId)
                {
                    continue;
                }

                // Promotion lines are never reused.
                if (orderLine.IsPromotionItem)
                {
                    continue;
                }

                // With no custom properties, any line passing the checks above matches; otherwise
                // its properties must match those given.
                if (parameter.CustomProperties == null ||
                    !parameter.CustomProperties.Any() ||
                    this.orderLineUtilities.PropertiesAreTheSame(orderLine, parameter.CustomProperties))
                {
                    result.CartLine = orderLine;
                    break;
                }
            }

            return result;
        }
    }
}
