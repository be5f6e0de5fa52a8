/*
 * When a cart update asks for status "RequisitionSubmitted", copies the current cart's lines into
 * the one "Requisition" customer order for the same customer and ship-to, creating that order
 * first if none exists. For each copied line it also records an OrderLineRequisition that keeps
 * the quantity, the cart's placing user, the cost code and a link back to the original cart line.
 * The requisition order is then repriced, and the cart is marked "RequisitionSubmitted" and saved.
 * Execute hands control to the next handler whether or not the status matched.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Requisition.Services.Handlers
{
    [DependencyName(nameof(UpdateCartSubmitForRequisitionHandler))]
    public class UpdateCartSubmitForRequisitionHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        /// <summary>
        /// Lazy wrappers defer resolving the provider factory, promotion engine and pricing
        /// pipeline until Value is first read, which happens only inside SubmitRequisition.
        /// </summary>
        protected readonly Lazy<ICartOrderProviderFactory> CartOrderProviderFactory;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly Lazy<IPromotionEngine> PromotionEngine;
        protected readonly Lazy<IPricingPipeline> PricingPipeline;

        public UpdateCartSubmitForRequisitionHandler(Lazy<IPromotionEngine> promotionEngine, Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, ICustomerOrderUtilities customerOrderUtilities,
            Lazy<IPricingPipeline> pricingPipeline)
        {
            this.PromotionEngine = promotionEngine;
            this.CartOrderProviderFactory = cartOrderProviderFactory;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.PricingPipeline = pricingPipeline;
        }

        public override int Order
        {
            get
            {
                return 750;
            }
        }


        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The match ignores case; any other status goes straight on to the next handler.
            if (parameter.Status.EqualsIgnoreCase("RequisitionSubmitted"))
            {
                this.SubmitRequisition(unitOfWork, result);  
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
        protected virtual UpdateCartResult SubmitRequisition(IUnitOfWork unitOfWork, UpdateCartResult result)
        {
            IRepository<CustomerOrder> customerOrderReqRepository = unitOfWork.GetRepository<CustomerOrder>();
            IRepository<OrderLineRequisition> orderLineRequisitionRepository = unitOfWork.GetRepository<OrderLineRequisition>();
            IRepository<OrderLine> orderLineRepository = unitOfWork.GetRepository<OrderLine>();

            ICartOrderProvider cartOrderProvider = this.CartOrderProviderFactory.Value.GetCartOrderProvider();

            // This cart order is the source of the lines being copied, and its status is changed
            // at the end.
            CustomerOrder customerOrderToSubmit = cartOrderProvider.GetOrCreateCartOrder();

            Guid websiteId = SiteContext.Current.WebsiteDto.Id;
            IWebsiteRepository typedWebsiteRepository = unitOfWork.GetTypedRepository<IWebsiteRepository>();
            Website website = typedWebsiteRepository.Get(websiteId);
            // Returns before any requisition order or line is created, so a missing website leaves
            // the database untouched.
            if (website == null)
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.NotFound, $"Could not find referenced website with WebsiteId {websiteId}");
            }

            // One requisition order is shared per customer and ship-to pair; if several match, the
            // first is used.
            CustomerOrder requisitionCustomerOrder = customerOrderReqRepository
                .GetTable()
                .FirstOrDefault(
                    o => o.Customer.Id == customerOrderToSubmit.CustomerId &&
                         o.ShipTo.Id == customerOrderToSubmit.ShipToId &&
                         o.Status == "Requisition");

            if (requisitionCustomerOrder == null)
            {
                // The new order is inserted and saved before any lines are added to it.
                requisitionCustomerOrder = this.CreateNewRequisitionCustomerOrder(website.Id, customerOrderToSubmit, unitOfWork);
                customerOrderReqRepository.Insert(requisitionCustomerOrder);
                unitOfWork.Save();
            }

            // Promotions are cleared on the cart before its lines are copied.
            this.PromotionEngine.Value.ClearPromotions(customerOrderToSubmit);

            foreach (OrderLine orderLineToSubmit in customerOrderToSubmit.OrderLines)
            {
                decimal qtyToSubmit = orderLineToSubmit.QtyOrdered;
                // The requisition line records the cart line's quantity and cost code; its
                // OrderLine is set below once the requisition-side line exists.
                OrderLineRequisition requisitionLine = this.CreateNewOrderLineRequisition(customerOrderToSubmit, orderLineToSubmit, unitOfWork);

                // Copies product, quantity, unit of measure and custom properties into the
                // requisition order, passing string.Empty for both string arguments.
                OrderLine orderLineToInsert = this.CustomerOrderUtilities.AddOrderLine(requisitionCustomerOrder, orderLineToSubmit.Product, string.Empty, qtyToSubmit, orderLineToSubmit.CustomProperties.ToList(),
                    orderLineToSubmit.UnitOfMeasure, string.Empty);

                requisitionLine.OrderLine = orderLineToInsert;

                // Inserts only when the returned line is not already among the requisition order's
                // lines, so a line that order already tracks is not inserted a second time.
                if (!requisitionCustomerOrder.OrderLines.Contains(orderLineToInsert))
                {
                    orderLineRepository.Insert(orderLineToInsert);
                }
                // Each pass saves before inserting its requisition line; the last requisition line
                // inserted is only persisted by the save after the status change.
                unitOfWork.Save();
                orderLineRequisitionRepository.Insert(requisitionLine);
            }

            // Pricing runs once, on the whole requisition order, after every line has been added.
            this.PricingPipeline.Value.GetCartPricing(new GetCartPricingParameter(requisitionCustomerOrder));

            // Setting the cart's status is the final step, so it only happens after all lines have
            // been copied.
            customerOrderToSubmit.Status = "RequisitionSubmitted";
            unitOfWork.Save();

            return result;
        }

        /// <summary>
        /// Builds an unsaved requisition order that takes its customer and ship-to from the cart,
        /// sets status "Requisition" and the website id, and uses a new GUID string as the order
        /// number. The placing user is the current user's approver. The user name is empty when the
        /// user is not found or has no approver.
        /// </summary>
        protected virtual CustomerOrder CreateNewRequisitionCustomerOrder(Guid webSiteId, CustomerOrder customerOrderToSubmit, IUnitOfWork unitOfWork)
        {
            CustomerOrder newCustomerOrder = unitOfWork.GetRepository<CustomerOrder>().Create();

            newCustomerOrder.Customer = customerOrderToSubmit.Customer;
            this.CustomerOrderUtilities.SetBillTo(newCustomerOrder, newCustomerOrder.Customer);
            newCustomerOrder.ShipTo = customerOrderToSubmit.ShipTo;
            this.CustomerOrderUtilities.SetShipTo(newCustomerOrder, newCustomerOrder.ShipTo);

            newCustomerOrder.Status = "Requisition";
            newCustomerOrder.WebsiteId = webSiteId;

            UserProfile currentUserProfile = unitOfWork.GetRepository<UserProfile>().GetTable().Expand(x => x.ApproverUserProfile).FirstOrDefault(x => x.Id == SiteContext.Current.UserProfile.Id);
            newCustomerOrder.PlacedByUserProfile = currentUserProfile?.ApproverUserProfile;
            newCustomerOrder.PlacedByUserName = currentUserProfile?.ApproverUserProfile?.UserName ?? string.Empty;
            newCustomerOrder.OrderNumber = Guid.NewGuid().ToString();
            return newCustomerOrder;
        }

        /// <summary>
        /// Creates an unsaved requisition line that takes its quantity and cost code from the cart
        /// line, its user from the cart's PlacedByUserProfile and a link to that cart line; the
        /// caller fills in OrderLine.
        /// </summary>
        protected virtual OrderLineRequisition CreateNewOrderLineRequisition(CustomerOrder customerOrderToSubmit, OrderLine orderLineToSubmit, IUnitOfWork unitOfWork)
        {
            OrderLineRequisition orderLineRequisition = unitOfWork.GetRepository<OrderLineRequisition>().Create();
            orderLineRequisition.QtyOrdered = orderLineToSubmit.QtyOrdered;
            orderLineRequisition.UserProfile = customerOrderToSubmit.PlacedByUserProfile;
            orderLineRequisition.OriginalOrderLine = orderLineToSubmit;
            orderLineRequisition.CostCode = orderLineToSubmit.CostCode;

            return orderLineRequisition;
        }
    }
}
