/*
 * When a cart update asks for status "RequisitionSubmitted", every line of the current cart is
 * moved into the shared requisition order for the same bill-to customer and ship-to, and the cart
 * is then marked as submitted. The shared order, with status "Requisition", is found or created
 * first. Each cart line is added to it through the cart pipeline, and an OrderLineRequisition row
 * links the resulting requisition order line back to the original cart line with its quantity,
 * user and cost code. The requisition order is repriced once at the end. Any other status goes
 * straight to the next handler.
 */
namespace Jalnotec.Requisition.Services.Handlers.UpdateCartSubmitForRequisitionHandler
{
    using System;
    using System.Linq;
    using AddCartLineParameter = Jalnotec.Cart.Services.Pipelines.Parameters.AddCartLineParameter;
    using AddCartLineResult = Jalnotec.Cart.Services.Pipelines.Results.AddCartLineResult;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;

    [DependencyName(nameof(UpdateCartSubmitForRequisition))]
    public sealed class UpdateCartSubmitForRequisition : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        /// <summary>
        /// The promotion engine, order provider factory and pricing pipeline are wrapped in Lazy
        /// and are only reached on the submit path.
        /// </summary>
        private readonly Lazy<IPromotionEngine> promotionEngine;
        private readonly Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
        private readonly Lazy<IPricingPipeline> pricingPipeline;
        private readonly ICartPipeline cartPipeline;

        public UpdateCartSubmitForRequisition(Lazy<IPromotionEngine> promotionEngine, Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, Lazy<IPricingPipeline> pricingPipeline, ICartPipeline cartPipeline)
        {
            this.promotionEngine = promotionEngine;
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.pricingPipeline = pricingPipeline;
            this.cartPipeline = cartPipeline;
        }

        public override int Order
        {
            get
            {
                return 1300;
            }
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The comparison ignores case, so "requisitionsubmitted" also starts the submit.
            if (!parameter.Status.EqualsIgnoreCase("RequisitionSubmitted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The returned value is discarded; the check below reads ResultCode from the same
            // result object that was passed in.
            this.SubmitRequisition(unitOfWork, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.SubCode, result.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private UpdateCartResult SubmitRequisition(IUnitOfWork unitOfWork, UpdateCartResult result)
        {
            IRepository<CustomerOrder> customerOrderRepository = unitOfWork.GetRepository<CustomerOrder>();
            IRepository<OrderLineRequisition> orderLineRequisitionRepository = unitOfWork.GetRepository<OrderLineRequisition>();
            IRepository<OrderLine> orderLineRepository = unitOfWork.GetRepository<OrderLine>();

            ICartOrderProvider cartOrderProvider = this.cartOrderProviderFactory.Value.GetCartOrderProvider();

            CustomerOrder customerOrderToSubmit = cartOrderProvider.GetOrCreateCartOrder();
            // The first order with status "Requisition" matching the cart's CustomerId and
            // ShipToId is reused. Lines from every cart submitted for that pair therefore end up
            // in one order.
            CustomerOrder requisitonOrder = customerOrderRepository.GetTable().FirstOrDefault(o => o.Customer.Id == customerOrderToSubmit.CustomerId && o.ShipTo.Id == customerOrderToSubmit.ShipToId && o.Status == "Requisition");
            if (requisitonOrder == null)
            {
                requisitonOrder = this.CreateNewRequisitionCustomerOrder(customerOrderToSubmit, unitOfWork);

                // The new order is saved at once, so it is persisted before any line is added to
                // it.
                customerOrderRepository.Insert(requisitonOrder);
                unitOfWork.Save();
            }

            // Promotions are cleared on the cart being submitted, not on the requisition order.
            this.promotionEngine.Value.ClearPromotions(customerOrderToSubmit);

            foreach (OrderLine orderLineToSubmit in customerOrderToSubmit.OrderLines)
            {
                decimal qtyOrdered = orderLineToSubmit.QtyOrdered;

                // The link row is built before the cart line is added; its OrderLine is set only
                // after AddCartLine succeeds.
                var requistionOrderLine = this.CreateNewOrderLineRequisition(customerOrderToSubmit, orderLineToSubmit, unitOfWork);

                // The requisition line copies product, quantity and unit of measure, and gets a
                // new list holding the cart line's custom properties.
                AddCartLineResult addCartLineResult = this.cartPipeline.AddCartLine(new AddCartLineParameter
                {
                    Cart = requisitonOrder,
                    Product = orderLineToSubmit.Product,
                    QtyOrdered = qtyOrdered,
                    UnitOfMeasure = orderLineToSubmit.UnitOfMeasure,
                    CustomProperties = orderLineToSubmit.CustomProperties.ToList()
                });
                if (addCartLineResult.ResultCode != ResultCode.Success)
                {
                    // Save runs once per iteration, so lines handled in earlier iterations stay
                    // saved. The cart's status is left unchanged.
                    return this.CreateErrorServiceResult(result, addCartLineResult.SubCode, addCartLineResult.Message);
                }

                requistionOrderLine.OrderLine = addCartLineResult.CartLine;
                // If AddCartLine returns a line already in the requisition order's lines, it is
                // not inserted again; otherwise it is inserted here.
                if (!requisitonOrder.OrderLines.Contains(addCartLineResult.CartLine))
                {
                    orderLineRepository.Insert(addCartLineResult.CartLine);
                }

                unitOfWork.Save();

                // This link row is saved by the next iteration's Save or by the final Save after
                // pricing.
                orderLineRequisitionRepository.Insert(requistionOrderLine);
            }

            GetCartPricingResult getCartPricingResult = this.pricingPipeline.Value.GetCartPricing(new GetCartPricingParameter(requisitonOrder));
            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);
            }

            // The cart is marked only after every line was added and pricing succeeded.
            customerOrderToSubmit.Status = "RequisitionSubmitted";
            unitOfWork.Save();

            return result;
        }

        /// <summary>
        /// Builds a requisition order that is not yet inserted, taking bill-to and ship-to from the
        /// cart through the cart pipeline and verifying each pipeline result. The placed-by fields
        /// come from the current user's approver. With no user or no approver, the profile is null
        /// and the user name is an empty string. OrderNumber is a new GUID string.
        /// </summary>
        internal CustomerOrder CreateNewRequisitionCustomerOrder(CustomerOrder customerOrderToSubmit, IUnitOfWork unitOfWork)
        {
            UserProfileDto userDto = Core.Context.SiteContext.Current.UserProfileDto;
            CustomerOrder requistionOrder = unitOfWork.GetRepository<CustomerOrder>().Create();

            Core.Plugins.Pipelines.PipelineHelper.VerifyResults(this.cartPipeline.SetBillTo(new SetBillToParameter() { Cart = requistionOrder, BillTo = customerOrderToSubmit.Customer }));
            Core.Plugins.Pipelines.PipelineHelper.VerifyResults(this.cartPipeline.SetShipTo(new SetShipToParameter() { Cart = requistionOrder, ShipTo = customerOrderToSubmit.ShipTo }));

            requistionOrder.Status = "Requisition";
            requistionOrder.WebsiteId = Core.Context.SiteContext.Current.WebsiteDto.Id;
            requistionOrder.PlacedByUserProfile = userDto?.ApproverUserProfile == null ? null : unitOfWork.GetRepository<UserProfile>().Get(userDto.ApproverUserProfile.Id);
            requistionOrder.PlacedByUserName = userDto?.ApproverUserProfile?.UserName ?? string.Empty;
            requistionOrder.OrderNumber = Guid.NewGuid().ToString();
            return requistionOrder;
        }

        /// <summary>
        /// The row records the quantity, the profile that placed the cart, the original cart line
        /// and its cost code. It is created but not inserted; the caller inserts it once the
        /// requisition order line is known.
        /// </summary>
        internal OrderLineRequisition CreateNewOrderLineRequisition(CustomerOrder customerOrderToSubmit, OrderLine orderLineToSubmit, IUnitOfWork unitOfWork)
        {
            OrderLineRequisition requistionOrderLine = unitOfWork.GetRepository<OrderLineRequisition>().Create();
            requistionOrderLine.QtyOrdered = orderLineToSubmit.QtyOrdered;
            requistionOrderLine.UserProfile = customerOrderToSubmit.PlacedByUserProfile;
            requistionOrderLine.OriginalOrderLine = orderLineToSubmit;
            requistionOrderLine.CostCode = orderLineToSubmit.CostCode;
            return requistionOrderLine;
        }
    }
}
