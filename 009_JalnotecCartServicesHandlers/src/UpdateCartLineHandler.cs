/*
 * Updates one existing cart line as a step in a chain of update-cart-line handlers. It loads the
 * cart for modification through the GetCart handler and finds the order line. It checks that the
 * line belongs to that cart and that the quantity and cost-code change are allowed. It then copies
 * notes, cost code and custom properties onto the line, picks a unit of measure, rounds and sets
 * the quantity, reprices the cart and builds the line result. The result object carries
 * GetCartResult and GetCartLineResult to the handlers after this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Handlers.Helpers;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartLineHandler")]
    public class UpdateCartLineHandler : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        protected readonly Lazy<ICartHelper> CartHelper;
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly Lazy<IRoundingRulesProvider> RoundingRulesProvider;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;

        public UpdateCartLineHandler(
            IHandlerFactory handlerFactory,
            Lazy<ICartHelper> cartHelper,
            Lazy<IRoundingRulesProvider> roundingRulesProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingPipeline pricingPipeline,
            CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.CartHelper = cartHelper;
            this.RoundingRulesProvider = roundingRulesProvider;
            this.OrderLineUtilities = orderLineUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        /// <summary>
        /// Each failed check returns an error result at once, without calling the next handler.
        /// Only the success path at the end passes control on.
        /// </summary>
        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            // The cart is requested by the caller's CartId with ForModification set. Any failure
            // from that lookup is copied into this result with its sub code and message.
            result.GetCartResult = this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(unitOfWork, new GetCartParameter()
            {
                CartId = parameter.CartId,
                ForModification = true
            }, new GetCartResult());

            if (result.GetCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, result.GetCartResult.SubCode, result.GetCartResult.Message);
            }

            var cart = result.GetCartResult.Cart;

            var cartLineDto = parameter.CartLineDto;
            // With no line data there is nothing to update, so the result is returned as is and
            // the rest of the chain is skipped.
            if (cartLineDto == null)
            {
                return result;
            }

            var orderLine = unitOfWork.GetRepository<OrderLine>().Get(cartLineDto.OrderLineId);
            if (orderLine == null)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.CartOrderLineNotFound, MessageProvider.Current.Cart_OrderLineNotFound);
            }

            // The product DTO is built from this single line. First throws if the helper returns
            // no DTOs.
            var productDto = this.CartHelper.Value.GetProductDtoCollection(new List<OrderLine> { orderLine }).ProductDtos.First();

            // Fields left null in the request fall back to the stored line. For example, a null
            // QtyOrdered with a stored quantity of 3 is validated and rounded as 3.
            cartLineDto.QtyOrdered = cartLineDto.QtyOrdered ?? orderLine.QtyOrdered;
            cartLineDto.ProductId = cartLineDto.ProductId ?? orderLine.Product.Id;

            // A line that belongs to another cart is reported with the same "not found" sub code
            // as a missing line.
            if (orderLine.CustomerOrder.Id != cart.Id)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.CartOrderLineNotFound, MessageProvider.Current.Cart_OrderLineNotFound);
            }

            // The check runs after the fallback, so a request of 0 or a negative number fails with
            // QuantityTooSmall.
            if (cartLineDto.QtyOrdered <= 0)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.QuantityTooSmall, MessageProvider.Current.Quantity_Too_Small);
            }

            // The check only applies when the request sends a cost code that differs from the
            // stored one. A null or identical value passes even when cost-code editing is off.
            if (!result.GetCartResult.CanEditCostCode && cartLineDto.CostCode != null && !cartLineDto.CostCode.Equals(orderLine.CostCode))
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.CartCostCodeChangeNotAllowed, MessageProvider.Current.Cart_CostCodeChangeNotAllowed);
            }

            // The null-coalescing operator keeps the stored value only for null. Any non-null
            // string replaces it.
            orderLine.CostCode = cartLineDto.CostCode ?? orderLine.CostCode;
            orderLine.Notes = cartLineDto.Notes ?? orderLine.Notes;

            // "Configuration" is a reserved property name, matched case-insensitively, so a
            // request that sets it is rejected before any properties are copied.
            if (parameter.Properties.Any(o => o.Key.EqualsIgnoreCase("Configuration")))
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.CartInvalidPropertyName, string.Format(MessageProvider.Current.Cart_InvalidPropertyName, "Configuration"));
            }

            // The same name is also passed as an exclusion when the request's custom properties
            // are copied onto the line.
            HandlerBase.CopyCustomPropertiesToEntity(parameter, orderLine, new List<string> { "Configuration" });

            // Unit of measure precedence: a non-blank request value, then a non-blank stored line
            // value, then the product's default. For example, a blank request with a line set to
            // "CS" keeps "CS".
            var unitOfMeasure = !cartLineDto.UnitOfMeasure.IsBlank() ? cartLineDto.UnitOfMeasure : !orderLine.UnitOfMeasure.IsBlank() ? orderLine.UnitOfMeasure : orderLine.Product.UnitOfMeasure;

            // Rounding is applied for the unit chosen above, so the quantity and unit stay
            // consistent.
            var roundedQuantity = this.RoundingRulesProvider.Value.ApplyRoundingRules(orderLine.Product, unitOfMeasure, cartLineDto.QtyOrdered.Value);

            this.OrderLineUtilities.SetQtyOrdered(orderLine, roundedQuantity);

            orderLine.UnitOfMeasure = unitOfMeasure;

            // Pricing runs with this line's id, and the cart returned by the pipeline replaces the
            // local reference. That is why the line result is built from the repriced cart's
            // lines.
            var getCartPricingParameter = new GetCartPricingParameter(cart) { OrderLineId = orderLine.Id };
            cart = this.PricingPipeline.GetCartPricing(getCartPricingParameter).Cart;
            result.GetCartLineResult = this.CartHelper.Value.CreateGetCartLineResult(orderLine, productDto, cart.OrderLines, unitOfWork);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
