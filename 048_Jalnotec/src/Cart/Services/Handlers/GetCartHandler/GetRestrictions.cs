/*
 * Marks restricted and view-only products in the cart and blocks checkout and quote requests when
 * any are found. Restricted product ids come from the customer order utilities and are matched
 * against the line results. The view-only check works on the order line entities and the product
 * visibility rules engine, and it is skipped when line results were requested. The dependencies
 * are Lazy, so none is created when restrictions are not requested.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    [DependencyName("GetRestrictions")]
    public sealed class GetRestrictions : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly Lazy<ICustomerOrderUtilities> customerOrderUtilities;
        private readonly Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine;
        private readonly Lazy<IOrderLineUtilities> orderLineUtilities;

        public GetRestrictions(
            Lazy<ICustomerOrderUtilities> customerOrderUtilities,
            Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine,
            Lazy<IOrderLineUtilities> orderLineUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
            this.productVisibilityRulesEngine = productVisibilityRulesEngine;
            this.orderLineUtilities = orderLineUtilities;
        }

        public override int Order => 2600;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            if (!parameter.GetRestrictions)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // HasRestrictedProducts reflects the whole cart, while IsRestricted is set on each
            // line result, resetting any line not in the list to false.
            var restrictedProductIds = this.customerOrderUtilities.Value.GetRestrictedProductIdsFromCart(result.Cart);

            result.HasRestrictedProducts = restrictedProductIds.Any();
            foreach (var orderLineResult in result.CartLineResults)
            {
                orderLineResult.IsRestricted = restrictedProductIds.Contains(orderLineResult.ProductDto.Id);
            }

            if (result.CartLineResults.Any(o => o.IsRestricted))
            {
                result.CanCheckOut = false;
                result.CanRequestQuote = false;
            }

            this.CheckForViewOnlyProducts(parameter, result);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private void CheckForViewOnlyProducts(GetCartParameter parameter, GetCartResult result)
        {
            // When line results are requested, GetCartLines runs its own view-only check on the
            // product DTOs, so this entity-based check is not repeated.
            if (parameter.GetCartLineResults)
            {
                return;
            }

            var hasViewOnlyProduct = false;
            var contextObjects = new List<object> { SiteContext.Current.BillTo, SiteContext.Current.ShipTo };
            List<Guid> skipProductIds = new List<Guid>();
            // A configured, non-fixed CantBuy line is exempt when none of its selected CantBuy kit
            // options passes the rules engine. The first line that has such an option marks the
            // cart view-only and ends the loop.
            foreach (var orderLine in result.Cart.OrderLines.Where(
                x =>
                    x.Product.IsConfigured &&
                    !x.Product.IsFixedConfiguration &&
                    x.Product.CantBuy))
            {
                var selectedProductKitIds = this.GetSelectedProductKitIds(orderLine);

                if (!orderLine.Product.ProductKitSections.SelectMany(o => o.ProductKitSectionOptions)
                    .Where(o => o.Product != null && selectedProductKitIds.Contains(o.Product.Id) && o.Product.CantBuy)
                    .Select(o => o.Product)
                    .Any(o => this.productVisibilityRulesEngine.Value.Execute(o, contextObjects)))
                {
                    skipProductIds.Add(orderLine.ProductId);
                    continue;
                }

                hasViewOnlyProduct = true;
                break;
            }

            // The remaining CantBuy products, with exempt ones removed, make the cart view-only if
            // any one passes the rules engine, using the bill-to and ship-to as context.
            if (!hasViewOnlyProduct)
            {
                var cantBuyProducts = result.Cart.OrderLines
                    .Where(o => o.Product.CantBuy && !skipProductIds.Contains(o.ProductId))
                    .Select(o => o.Product)
                    .ToArray();

                if (cantBuyProducts.Length > 0)
                {
                    hasViewOnlyProduct = cantBuyProducts.Any(o => this.productVisibilityRulesEngine.Value.Execute(o, contextObjects));
                }
            }

            if (hasViewOnlyProduct)
            {
                result.CanCheckOut = false;
                result.CanRequestQuote = false;
                result.HasViewOnlyProducts = true;
            }
        }

        private List<Guid> GetSelectedProductKitIds(OrderLine orderLine)
        {
            // Reads the SectionOption table of the line's configuration data set and keeps rows
            // whose Selected value is true, counting DBNull as false. It then parses each row's
            // ProductId text as a Guid.
            return this.orderLineUtilities.Value.GetConfigDataSet(orderLine).Tables["SectionOption"].Rows
                .Cast<DataRow>().Where(o => Convert.ToBoolean(o["Selected"] == DBNull.Value ? false : o["Selected"])).Select(o => new Guid(o["ProductId"].ToString())).ToList();
        }
    }
}
