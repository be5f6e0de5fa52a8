/*
 * Moves quote-required lines when an order is sent for approval, as an update-cart handler at
 * order 1700. It acts only on a non-quote cart that is already in AwaitingApproval and is asked
 * for AwaitingApproval. Each line whose product needs a quote is removed from that cart by Id.
 * Then a new line with the same product, quantity, unit, notes and section options is added
 * through the cart service. The first failed remove or add returns an error result without calling
 * the next handler.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using System;
using System.Linq;

namespace Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler
{
    [DependencyName("MoveQuoteRequiredLinesBackToCart")]
    public sealed class MoveQuoteRequiredLinesBackToCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;
        private readonly Lazy<IProductUtilities> productUtilities;
        private readonly Lazy<IOrderLineUtilities> orderLineUtilities;
        private readonly Lazy<ICartService> cartService;

        public MoveQuoteRequiredLinesBackToCart(BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, Lazy<IProductUtilities> productUtilities, Lazy<IOrderLineUtilities> orderLineUtilities, Lazy<ICartService> cartService)
        {
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.productUtilities = productUtilities;
            this.orderLineUtilities = orderLineUtilities;
            this.cartService = cartService;
        }

        public override int Order => 1700;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            CustomerOrder cart = result.GetCartResult.Cart;

            // Status checks ignore case, but the Quote type comparison is exact.
            if (!parameter.Status.EqualsIgnoreCase("AwaitingApproval") ||
                !cart.Status.EqualsIgnoreCase("AwaitingApproval") ||
                cart.Type == "Quote")
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The setting is read once before the loop and applied to every re-added line.
            var allowCostCodeEdit = this.budgetsAndOrderApprovalSettings.AllowCostCodeEdit;
            // ToList takes a snapshot, so removing lines inside the loop does not change what is
            // being iterated.
            var quoteRequiredOrderLines = result.GetCartResult.Cart.OrderLines
                .Where(o => this.productUtilities.Value.IsQuoteRequired(o.Product)).ToList();

            // Walks the snapshot from last to first; with three quote-required lines, index runs
            // 2, 1, 0.
            for (var index = quoteRequiredOrderLines.Count - 1; index >= 0; index--)
            {
                OrderLine orderLine = quoteRequiredOrderLines[index];
                RemoveCartLineResult removeCartLineResult = this.cartService.Value.RemoveCartLine(new RemoveCartLineParameter(orderLine.Id)
                {
                    CartId = cart.Id
                });
                // Stops on the first failed removal, before that line's replacement is added.
                if (removeCartLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
                }

                // The new line carries no cart Id. Its cost code is copied only when
                // AllowCostCodeEdit is on and is null otherwise. Section options are read from the
                // removed line object.
                AddCartLineResult addCartLineResult = this.cartService.Value.AddCartLine(new AddCartLineParameter(new CartLineDto
                {
                    ProductId = orderLine.ProductId,
                    QtyOrdered = orderLine.QtyOrdered,
                    UnitOfMeasure = orderLine.UnitOfMeasure,
                    CostCode = allowCostCodeEdit ? orderLine.CostCode : null,
                    Notes = orderLine.Notes,
                    SectionOptionIds = this.orderLineUtilities.Value.GetSectionOptions(orderLine)
                }));
                if (addCartLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, addCartLineResult.SubCode, addCartLineResult.Message);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
