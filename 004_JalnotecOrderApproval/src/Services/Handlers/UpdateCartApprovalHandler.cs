/*
 * Drives the approval workflow when a cart's status is changed. A request for "AwaitingApproval"
 * on a cart or proposed quote stamps an order number, initiator, approver and reason onto the
 * order. It then detaches the order from the user's current cart and re-adds any quote-required
 * lines as new cart lines. A request to move an awaiting order back to "Cart" is the approver
 * opening it: permission is checked, pricing is optionally recalculated, and a per-website cookie
 * records the order id. Submitting a cart flagged as requiring approval is refused. Submitting an
 * awaiting order runs the rest of the chain and then removes that cookie. It relies on
 * result.GetCartResult already holding the cart and the flags set by GetCartApprovalHandler.
 */
namespace Jalnotec.OrderApproval.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateCartApprovalHandler")]
    public class UpdateCartApprovalHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;
        protected readonly Lazy<ICartOrderProviderFactory> CartOrderProviderFactory;
        protected readonly Lazy<ICookieManager> CookieManager;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly Lazy<ICustomerService> CustomerService;
        protected readonly Lazy<IHandlerFactory> HandlerFactory;
        protected readonly Lazy<HttpContextBase> HttpContextBase;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly IProductUtilities ProductUtilities;
        protected readonly IUserProfileUtilities UserProfileUtilities;
        protected readonly Lazy<IPromotionEngine> PromotionEngine;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;

        public UpdateCartApprovalHandler(
            Lazy<ICustomerService> customerService,
            Lazy<ICartOrderProviderFactory> cartOrderProviderFactory,
            Lazy<ICookieManager> cookieManager,
            Lazy<IHandlerFactory> handlerFactory,
            Lazy<HttpContextBase> httpContextBase,
            IUserProfileUtilities userProfileUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            IProductUtilities productUtilities,
            IOrderLineUtilities orderLineUtilities,
            BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings,
            Lazy<IPromotionEngine> promotionEngine,
            IPricingPipeline pricingPipeline,
            CartSettings cartSettings)
        {
            this.CustomerService = customerService;
            this.CartOrderProviderFactory = cartOrderProviderFactory;
            this.CookieManager = cookieManager;
            this.HandlerFactory = handlerFactory;
            this.HttpContextBase = httpContextBase;
            this.UserProfileUtilities = userProfileUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.ProductUtilities = productUtilities;
            this.OrderLineUtilities = orderLineUtilities;
            this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.PromotionEngine = promotionEngine;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order
        {
            get
            {
                return 850;
            }
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            UserProfile currentUserProfile = SiteContext.Current.UserProfile;
            CustomerOrder customerOrder = result.GetCartResult.Cart;
            // Only carts and proposed quotes can be sent for approval; a request for
            // "AwaitingApproval" from any other status falls through to the checks below.
            if (parameter.Status.EqualsIgnoreCase("AwaitingApproval"))
            {
                if (customerOrder.Status.EqualsIgnoreCase("Cart") || customerOrder.Status.EqualsIgnoreCase("QuoteProposed"))
                {
                    if (customerOrder.Type != "Quote")
                    {
                        // Quotes keep their existing number; other orders draw the next number
                        // using the website's prefix and format.
                        customerOrder.OrderNumber = unitOfWork.GetTypedRepository<ICustomerOrderRepository>().GetNextOrderNumber(customerOrder.Website.OrderNumberPrefix, customerOrder.Website.OrderNumberFormat);
                    }

                    customerOrder.InitiatedByUserProfile = currentUserProfile;
                    // The approver is copied from the initiating user's profile at this moment, so
                    // a later change to that profile does not reassign this order.
                    customerOrder.ApproverUserProfileId = currentUserProfile.ApproverUserProfileId;
                    // This is the reason computed on the cart result, such as "General Approval"
                    // or "Over Budget".
                    customerOrder.ApproverMessage = result.GetCartResult.ApproverReason;
                    customerOrder.Status = "AwaitingApproval";
                    // Clears the current cart held by the cart order provider, so this order is no
                    // longer the user's working cart. The lines re-added below are given no cart
                    // id.
                    this.CartOrderProviderFactory.Value.GetCartOrderProvider().SetCartOrder(null);
                    if (customerOrder.Type != "Quote")
                    {
                        this.MoveQuoteRequiredLinesBackToCart(unitOfWork, customerOrder);
                    }

                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                }
            }

            // An approver reopens an awaiting order by setting it back to "Cart"; the cookie
            // written below marks which order is being approved.
            if (customerOrder.Status.EqualsIgnoreCase("AwaitingApproval") && parameter.Status.EqualsIgnoreCase("Cart"))
            {
                if (!this.UserProfileUtilities.HasRole("Administrator", currentUserProfile.UserName))
                {
                    // ApproverUserProfileId is a nullable Guid, so Equals is false when no
                    // approver is set, and such orders can be opened only by administrators.
                    if (!customerOrder.ApproverUserProfileId.Equals(currentUserProfile.Id))
                    {
                        return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.OrderApproval_UnableToApprove, MessageProvider.Current.OrderApproval_UnableToApprove);
                    }
                }

                // Administrators pass the check above, but when they are not the named approver
                // and the order ships somewhere other than the bill-to, the ship-to is checked
                // here.
                if (this.UserProfileUtilities.HasRole("Administrator", currentUserProfile.UserName))
                {
                    if (!customerOrder.ApproverUserProfileId.Equals(currentUserProfile.Id))
                    {
                        if (!customerOrder.Customer.Id.Equals(customerOrder.ShipTo.Id))
                        {
                            // Page size 1 means only TotalCount is used: whether the bill-to has
                            // any assigned ship-to apart from itself and the show-all entry.
                            var getShipToCollectionParameter = new GetShipToCollectionParameter()
                            {
                                BillToId = customerOrder.Customer.Id,
                                AssignedOnly = true,
                                ExcludeBillTo = true,
                                ExcludeShowAll = true,
                                Page = 1,
                                PageSize = 1
                            };

                            GetShipToCollectionResult getShipToCollectionResult = this.CustomerService.Value.GetShipToCollection(getShipToCollectionParameter);
                            if (getShipToCollectionResult.ResultCode != ResultCode.Success)
                            {
                                return this.CreateErrorServiceResult<UpdateCartResult>(result, getShipToCollectionResult.SubCode, getShipToCollectionResult.Message);
                            }

                            // With no assigned ship-tos the order is allowed through; otherwise
                            // the order's own ship-to must be retrievable for this bill-to, or
                            // approval is refused.
                            if (getShipToCollectionResult.TotalCount > 0)
                            {
                                GetShipToResult resultShipTo = this.CustomerService.Value.GetShipTo(new GetShipToParameter()
                                {
                                    BillToId = customerOrder.Customer.Id,
                                    ShipToId = customerOrder.ShipTo.Id
                                });

                                if (resultShipTo.ResultCode != ResultCode.Success)
                                {
                                    return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.OrderApproval_UnableToApprove, MessageProvider.Current.OrderApproval_UnableToApprove);
                                }
                            }
                        }
                    }
                }

                if (this.BudgetsAndOrderApprovalSettings.UpdatePricingOnApproval)
                {
                    // Prices are recalculated in the currency the site is currently using, so the
                    // order's currency is switched first when it differs or is missing.
                    if (customerOrder.Currency == null || customerOrder.Currency.Id != SiteContext.Current.CurrencyDto.Id)
                    {
                        customerOrder.Currency = unitOfWork.GetRepository<Currency>().Get(SiteContext.Current.CurrencyDto.Id);
                        customerOrder.CurrencyId = SiteContext.Current.CurrencyDto.Id;
                    }

                    // Forces promotions to be reapplied. Line prices are recalculated, and the
                    // order total with them.
                    customerOrder.RecalculatePromotions = true;
                    var getCartPricingParameter = new GetCartPricingParameter(customerOrder)
                    {
                        CalculateOrderLines = true,
                        CalculateOrderTotal = true
                    };

                    this.PricingPipeline.GetCartPricing(getCartPricingParameter);
                }

                // The key combines the website id and a fixed suffix, so each website keeps its
                // own order under approval; the cookie is removed once the order is submitted.
                this.CookieManager.Value.Add(SiteContext.Current.WebsiteDto.Id + "_CustomerOrderForApproval", customerOrder.Id.ToString());
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // RequiresApproval comes from the cart result, so a user who needs approval cannot
            // skip it by submitting directly.
            if (result.GetCartResult.RequiresApproval && parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.OrderWorkflowSubmissionActionInvalid, MessageProvider.Current.OrderApproval_UnableToApprove);
            }

            if (customerOrder.Status.EqualsIgnoreCase("AwaitingApproval") && parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                // Later handlers run first, and the cookie is removed afterwards whatever result
                // code they return.
                result = this.NextHandler.Execute(unitOfWork, parameter, result);
                this.CookieManager.Value.Remove(SiteContext.Current.WebsiteDto.Id + "_CustomerOrderForApproval");
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Move back to cart the lines that required quote, so the buyer is able to modify the qty if needed.
        /// </summary>
        /// <param name="unitOfWork"> The unit of work.</param>
        /// <param name="approvalOrder"> The awaiting approval order.</param>
        protected virtual void MoveQuoteRequiredLinesBackToCart(IUnitOfWork unitOfWork, CustomerOrder approvalOrder)
        {
            // When cost-code editing is off, re-added lines carry no cost code.
            bool allowCostCodeEdit = this.BudgetsAndOrderApprovalSettings.AllowCostCodeEdit;
            var addCartLineHandler = this.HandlerFactory.Value.GetHandler<IHandler<AddCartLineParameter, AddCartLineResult>>();
            var removeCartLineHandler = this.HandlerFactory.Value.GetHandler<IHandler<RemoveCartLineParameter, RemoveCartLineResult>>();
            // The lines are copied first because the remove handler changes the order's line
            // collection during the loop. The copy is walked from last to first, so lines are
            // re-added in reverse order.
            var orderLines = approvalOrder.OrderLines.ToList();
            for (int i = orderLines.Count - 1; i >= 0; i--)
            {
                OrderLine orderLine = orderLines[i];
                if (this.ProductUtilities.IsQuoteRequired(orderLine.Product))
                {
                    var removeCartLineParameter = new RemoveCartLineParameter(orderLine.Id)
                    {
                        CartId = approvalOrder.Id
                    };
                    var removeCartLineResult = removeCartLineHandler.Execute(unitOfWork, removeCartLineParameter, new RemoveCartLineResult());
                    if (removeCartLineResult.ResultCode != ResultCode.Success)
                    {
                        throw new InvalidOperationException(removeCartLineResult.Message);
                    }

                    var addCartLineDto = new CartLineDto
                    {
                        ProductId = orderLine.ProductId,
                        QtyOrdered = orderLine.QtyOrdered,
                        UnitOfMeasure = orderLine.UnitOfMeasure,
                        CostCode = allowCostCodeEdit ? orderLine.CostCode : null,
                        Notes = orderLine.Notes,
                        SectionOptionIds = this.GetSectionOptions(orderLine)
                    };

                    var addCartLineParameter = new AddCartLineParameter(addCartLineDto);
                    var addCartLineResult = addCartLineHandler.Execute(unitOfWork, addCartLineParameter, new AddCartLineResult());
                    if (addCartLineResult.ResultCode != ResultCode.Success)
                    {
                        throw new InvalidOperationException(addCartLineResult.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the section options.
        /// </summary>
        /// <param name="orderLine"> The order line.</param>
        /// <returns> The list of section option guid.</returns>
        protected virtual ICollection<Guid> GetSectionOptions(OrderLine orderLine)
        {
            DataSet configDataSet = this.OrderLineUtilities.GetConfigDataSet(orderLine);
            var sectionOptionIdList = new List<Guid>();
            if (configDataSet == null || !configDataSet.Tables.Contains("ConfigSection") || !configDataSet.Tables.Contains("SectionOption"))
            {
                return sectionOptionIdList;
            }

            foreach (DataRow selectedSectionOption in configDataSet.Tables["SectionOption"].Rows)
            {
                if (bool.TryParse(selectedSectionOption["Selected"].ToString(), out bool selected) && selected && Guid.TryParse(selectedSectionOption["SectionOptionId"].ToString(), out Guid sectionOptionId))
                {
                    sectionOptionIdList.Add(sectionOptionId);
                }
            }

            return sectionOptionIdList;
        }
    }
}
