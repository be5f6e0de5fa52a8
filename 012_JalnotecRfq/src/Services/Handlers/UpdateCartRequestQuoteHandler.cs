/*
 * Turns a cart into a quote request when the update asks for QuoteRequested or QuoteCreated. It
 * records who placed it, refuses requisitioners, assigns a proper order number and fills date,
 * currency and warehouse. It then sets quote or job type, job name, tax and shipping recalculation
 * flags, salesperson and status, and clears promotions. On failure Execute stops the chain;
 * otherwise the next handler runs with the updated cart.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Handlers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateCartRequestQuoteHandler")]
    public class UpdateCartRequestQuoteHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly IAuthenticationService AuthenticationService;

        protected readonly CustomerDefaultsSettings CustomerDefaultsSettings;

        protected readonly IHandlerFactory HandlerFactory;

        protected readonly IPromotionEngine PromotionEngine;

        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        public UpdateCartRequestQuoteHandler(IHandlerFactory handlerFactory, IAuthenticationService authenticationService, CustomerDefaultsSettings customerDefaultsSettings, IPromotionEngine promotionEngine, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.HandlerFactory = handlerFactory;
            this.AuthenticationService = authenticationService;
            this.CustomerDefaultsSettings = customerDefaultsSettings;
            this.PromotionEngine = promotionEngine;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override int Order => 900;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (parameter.Status.EqualsIgnoreCase(Core.Constants.Order.Statuses.QuoteRequested) || parameter.Status.EqualsIgnoreCase(Core.Constants.Order.Statuses.QuoteCreated))
            {
                // The return value is ignored. Execute relies on RequestQuote recording any error
                // on this same result object, which the ResultCode check then reads.
                this.RequestQuote(unitOfWork, result, parameter);

                if (result.ResultCode != ResultCode.Success)
                {
                    return result;
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual UpdateCartResult RequestQuote(IUnitOfWork unitOfWork, UpdateCartResult result, UpdateCartParameter parameter)
        {
            CustomerOrder quote = result.GetCartResult.Cart;
            // A non-empty UserProfileId means the quote is placed for that user, loaded from the
            // repository. Otherwise the current site user is the placer. The user name becomes
            // empty when neither exists.
            quote.PlacedByUserProfile = parameter.UserProfileId.HasValue && parameter.UserProfileId != Guid.Empty ? unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId.Value) : SiteContext.Current.UserProfile;
            quote.PlacedByUserName = quote.PlacedByUserProfile?.UserName ?? string.Empty;

            // Requisitioners are refused with ExecuteOnce and no message, before any order number
            // or status is assigned.
            if (quote.PlacedByUserProfile != null && this.AuthenticationService.GetRolesForUser(quote.PlacedByUserProfile.UserName).Any(x => x.RoleName == Core.Constants.UserRoles.Requisitioner))
            {
                return this.CreateErrorServiceResult(result, SubCode.ExecuteOnce, null);
            }

            // A quote placed for another user gets QuoteCreated even when QuoteRequested was asked
            // for. Because the parameter itself is changed, later handlers see the new status too.
            if (parameter.UserProfileId.HasValue && parameter.UserProfileId != Guid.Empty)
            {
                parameter.Status = Core.Constants.Order.Statuses.QuoteCreated;
            }

            this.SetCustomerOrderNumber(unitOfWork, quote);

            this.SetCustomerOrderInfo(unitOfWork, quote);

            quote.Type = parameter.IsJobQuote ? Core.Constants.Order.Types.Job : Core.Constants.Order.Types.Quote;
            quote.CustomerReference1 = parameter.JobName ?? string.Empty;
            quote.RecalculateTax = true;
            quote.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            // The result is assigned even when null. A quote whose salesperson has no user profile
            // therefore ends with the default salesperson or with none.
            quote.Salesperson = this.GetSalesperson(unitOfWork, quote);
            quote.Status = parameter.Status;

            this.PromotionEngine.ClearPromotions(quote);
            result.GetCartResult.Cart = quote;

            return result;
        }

        /// <summary>
        /// Keeps the quote's salesperson only when it is linked to a user profile; otherwise
        /// returns the default salesperson, which may be null.
        /// </summary>
        protected virtual Salesperson GetSalesperson(IUnitOfWork unitOfWork, CustomerOrder quote)
        {
            if (quote.Salesperson?.UserProfileId != null)
            {
                return quote.Salesperson;
            }

            Salesperson defaultSalesperson = this.GetDefaultSalesperson(unitOfWork);
            if (defaultSalesperson != null)
            {
                quote.Salesperson = defaultSalesperson;
            }

            return defaultSalesperson;
        }

        protected virtual Salesperson GetDefaultSalesperson(IUnitOfWork unitOfWork)
        {
            // The default is found by an exact SalespersonNumber match against the Salesman
            // setting; the first match wins.
            string defaultSalespersonNumber = this.CustomerDefaultsSettings.Salesman;

            return unitOfWork.GetRepository<Salesperson>().GetTable().FirstOrDefault(s => s.SalespersonNumber.Equals(defaultSalespersonNumber));
        }

        protected virtual void SetCustomerOrderNumber(IUnitOfWork unitOfWork, CustomerOrder quote)
        {
            // Only an order number that still parses as a GUID is replaced from the website prefix
            // and format; an already formatted number is kept.
            if (!quote.OrderNumber.IsGuid())
            {
                return;
            }

            var customerOrderRepository = unitOfWork.GetTypedRepository<ICustomerOrderRepository>();
            quote.OrderNumber = customerOrderRepository.GetNextOrderNumber(SiteContext.Current.WebsiteDto.OrderNumberPrefix, SiteContext.Current.WebsiteDto.OrderNumberFormat);
        }

        protected virtual void SetCustomerOrderInfo(IUnitOfWork unitOfWork, CustomerOrder quote)
        {
            // OrderDate is reset on every request. Currency and warehouse are filled only when the
            // quote has none and the site context supplies one.
            quote.OrderDate = DateTimeProvider.Current.Now;

            if (!quote.CurrencyId.HasValue && SiteContext.Current.CurrencyDto != null)
            {
                this.CustomerOrderUtilities.SetCurrency(quote, SiteContext.Current.CurrencyDto.Id);
            }

            if (!quote.DefaultWarehouseId.HasValue && SiteContext.Current.WarehouseDto != null)
            {
                quote.DefaultWarehouse = unitOfWork.GetRepository<Warehouse>().Get(SiteContext.Current.WarehouseDto.Id);
                // Both the warehouse entity and its id are set so they agree.
                quote.DefaultWarehouseId = SiteContext.Current.WarehouseDto.Id;
            }
        }
    }
}
