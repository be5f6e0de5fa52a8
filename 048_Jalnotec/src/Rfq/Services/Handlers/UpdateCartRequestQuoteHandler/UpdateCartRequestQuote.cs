/*
 * Prepares a cart to become a quote when the update asks for "QuoteRequested" or "QuoteCreated";
 * other statuses skip it. It decides who placed the quote and refuses requisitioners. It then
 * gives the order a sequence number, date, currency and warehouse, marks it as a job or a plain
 * quote, and assigns a default salesperson when none with a user profile is linked. Finally it
 * clears promotions and shipping charges and recomputes the order total. It runs at Order 2000,
 * before the propose and job-accepted handlers, and may rewrite parameter.Status, which later
 * handlers then see.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Plugins.Security;

namespace Jalnotec.Rfq.Services.Handlers.UpdateCartRequestQuoteHandler
{
    [DependencyName("UpdateCartRequestQuote")]
    public sealed class UpdateCartRequestQuote : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 2000;

        private readonly IAuthenticationService authenticationService;

        private readonly IPromotionEngine promotionEngine;

        private readonly ICustomerOrderUtilities customerOrderUtilities;

        private readonly ISalespersonUtilities salespersonUtilities;

        private readonly OrderManagementGeneralSettings orderGeneralSettings;

        public UpdateCartRequestQuote(
            IAuthenticationService authenticationService,
            IPromotionEngine promotionEngine,
            ICustomerOrderUtilities customerOrderUtilities,
            ISalespersonUtilities salespersonUtilities,
            OrderManagementGeneralSettings orderGeneralSettings)
        {
            this.authenticationService = authenticationService;
            this.promotionEngine = promotionEngine;
            this.customerOrderUtilities = customerOrderUtilities;
            this.salespersonUtilities = salespersonUtilities;
            this.orderGeneralSettings = orderGeneralSettings;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("QuoteRequested") && !parameter.Status.EqualsIgnoreCase("QuoteCreated"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            CustomerOrder customerOrder = result.GetCartResult.Cart;

            // Without an explicit profile id (null or Guid.Empty), the current site user is taken
            // as the placer, which expects SiteContext to hold a user profile; with one, that
            // profile is loaded instead. If no profile is found, PlacedByUserProfile is null and
            // PlacedByUserName becomes an empty string.
            customerOrder.PlacedByUserProfile = parameter.UserProfileId == null || parameter.UserProfileId == Guid.Empty
                ? unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id)
                : unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId.Value);

            customerOrder.PlacedByUserName = customerOrder.PlacedByUserProfile?.UserName ?? string.Empty;

            // A placer in the Requisitioner role is refused. A missing placer profile skips this
            // check.
            if (customerOrder.PlacedByUserProfile != null && this.authenticationService.IsUserInRole(customerOrder.PlacedByUserProfile.UserName, "Requisitioner"))
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // Any explicit profile id forces the status to "QuoteCreated", even when
            // "QuoteRequested" was asked for. The change is made on the shared parameter, so later
            // handlers see it too.
            if (parameter.UserProfileId != null && parameter.UserProfileId != Guid.Empty)
            {
                parameter.Status = "QuoteCreated";
            }

            this.SetCustomerOrderNumber(unitOfWork, customerOrder);
            this.SetCustomerOrderInfo(unitOfWork, customerOrder);
            customerOrder.Type = parameter.IsJobQuote ? "Job" : "Quote";
            customerOrder.CustomerReference1 = parameter.JobName ?? string.Empty;
            customerOrder.RecalculateTax = true;
            customerOrder.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            // A default salesperson is assigned when there is none or the assigned one has no user
            // profile id, replacing the latter.
            if (customerOrder.Salesperson?.UserProfileId == null)
            {
                customerOrder.Salesperson = this.salespersonUtilities.GetDefaultSalesperson();
            }

            customerOrder.Status = parameter.Status;

            // Promotions and shipping are cleared before the total is recomputed, so OrderTotal
            // reflects the order without them.
            this.promotionEngine.ClearPromotions(customerOrder);
            this.ClearShippingCharges(customerOrder);
            customerOrder.OrderTotal = this.customerOrderUtilities.GetOrderTotal(customerOrder);
            customerOrder.LastPricingOn = DateTimeProvider.Current.Now;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Only an order number in GUID form is replaced, using the next number from the repository
        /// built from the configured prefix and format. A quote that already has a sequence number
        /// keeps it, so repeating the request does not consume another number.
        /// </summary>
        internal void SetCustomerOrderNumber(IUnitOfWork unitOfWork, CustomerOrder quote)
        {
            if (quote.OrderNumber.IsGuid())
            {
                ICustomerOrderRepository customerOrderRepository = unitOfWork.GetTypedRepository<ICustomerOrderRepository>();
                quote.OrderNumber = customerOrderRepository.GetNextOrderNumber(this.orderGeneralSettings.OrderNumberPrefix, this.orderGeneralSettings.OrderNumberFormat);
            }
        }

        /// <summary>
        /// OrderDate is reset to now on every call. Currency and default warehouse are filled only
        /// when the order has none and the site context provides one, and the warehouse entity and
        /// its id are set together so they agree.
        /// </summary>
        internal void SetCustomerOrderInfo(IUnitOfWork unitOfWork, CustomerOrder quote)
        {
            quote.OrderDate = DateTimeProvider.Current.Now;

            if (!quote.CurrencyId.HasValue && SiteContext.Current.CurrencyDto != null)
            {
                this.customerOrderUtilities.SetCurrency(quote, SiteContext.Current.CurrencyDto.Id);
            }

            if (!quote.DefaultWarehouseId.HasValue && SiteContext.Current.WarehouseDto != null)
            {
                quote.DefaultWarehouse = unitOfWork.GetRepository<Warehouse>().Get(SiteContext.Current.WarehouseDto.Id);
                quote.DefaultWarehouseId = SiteContext.Current.WarehouseDto.Id;
            }
        }

        /// <summary>
        /// Shipping VAT is taken out of StateTax before it is zeroed; reversing these two lines
        /// would subtract zero. Example: StateTax 12 and ShippingVatAmount 2 end as StateTax 10 and
        /// ShippingVatAmount 0, with ShippingCharges 0.
        /// </summary>
        private void ClearShippingCharges(CustomerOrder quote)
        {
            quote.ShippingCharges = decimal.Zero;
            quote.StateTax -= quote.ShippingVatAmount;
            quote.ShippingVatAmount = decimal.Zero;
        }
    }
}
