/*
 * Builds the per-request context for the web API: website, microsite, application name, user
 * profile, language, currency, bill-to, ship-to and warehouse. When a request is given, the
 * selected ids come from cookies, or from the context provider's current values when a cookie is
 * absent. Each Set method then resolves entities through one unit of work, in a fixed order,
 * because later steps read what earlier ones stored: currency reads the website, bill-to reads the
 * website and profile, ship-to reads the bill-to, and warehouse reads both. Without a request,
 * values are copied from the provider. Either way the result is written back to the provider and
 * returned.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.WebApi
{
    public class ContextUnwrapper : IContextUnwrapper
    {
        protected readonly IContextProvider ContextProvider;

        protected readonly IDefaultCustomerProvider DefaultCustomerProvider;

        protected readonly IDefaultShipToProvider DefaultShipToProvider;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public ContextUnwrapper(IUnitOfWorkFactory unitOfWorkFactory, IContextProvider contextProvider, IDefaultCustomerProvider defaultCustomerProvider, IDefaultShipToProvider defaultShipToProvider)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            ContextProvider = contextProvider;
            DefaultCustomerProvider = defaultCustomerProvider;
            DefaultShipToProvider = defaultShipToProvider;
        }

        public CurrentContext UnwrapContext(HttpRequestMessage request)
        {
            var currentContext = new CurrentContext();
            if (request != null)
            {
                var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();
                var referrer = request.Headers.Referrer;

                // A cookie value always wins. The provider's current customer id is used only when
                // the cookie is missing, and the same pattern repeats for ship-to, currency and
                // language.
                var billToId = request.GetCookie("CurrentBillToId");
                if (billToId == null && ContextProvider.CurrentCustomer != null)
                {
                    billToId = ContextProvider.CurrentCustomer.Id.ToString();
                }

                var shipToId = request.GetCookie("CurrentShipToId");
                if (shipToId == null && ContextProvider.CurrentShipTo != null)
                {
                    shipToId = ContextProvider.CurrentShipTo.Id.ToString();
                }

                var currencyId = request.GetCookie("CurrentCurrencyId");
                if (currencyId == null && ContextProvider.CurrentCurrency != null)
                {
                    currencyId = ContextProvider.CurrentCurrency.Id.ToString();
                }

                var languageId = request.GetCookie("CurrentLanguageId");
                if (languageId == null && ContextProvider.CurrentLanguage != null)
                {
                    languageId = ContextProvider.CurrentLanguage.Id.ToString();
                }

                // PageUrl is the Referrer header when one is sent, otherwise the request's own
                // URL. A null id string becomes a null Guid, so the Set methods below fall back to
                // defaults.
                var currentContextModel = new CurrentContextModel
                {
                    PageUrl = referrer == null ? request.ActualUrl().AbsoluteUri : request.Headers.Referrer.AbsoluteUri,
                    BillToId = billToId != null ? billToId.ToGuid() : (Guid?)null,
                    ShipToId = shipToId != null ? shipToId.ToGuid() : (Guid?)null,
                    CurrencyId = currencyId != null ? currencyId.ToGuid() : (Guid?)null,
                    LanguageId = languageId != null ? languageId.ToGuid() : (Guid?)null
                };

                // Keep this order: each call reads fields that the calls before it filled on
                // currentContext.
                SetWebsite(unitOfWork, currentContext, currentContextModel.PageUrl);
                SetUserProfile(unitOfWork, currentContext, request);
                SetLanguage(unitOfWork, currentContext, currentContextModel);
                SetCurrency(unitOfWork, currentContext, currentContextModel);
                SetBillTo(currentContext, currentContextModel);
                SetShipTo(unitOfWork, currentContext, currentContextModel);
                // The provider receives the context before SetWarehouse runs, since SetWarehouse
                // reads ContextProvider.CurrentCustomerOrder. It is assigned again after the
                // branch.
                ContextProvider.CurrentContext = currentContext;
                SetWarehouse(unitOfWork, currentContext);
            }
            else
            {
                // With no request there is nothing to parse, so the provider's existing values are
                // used unchanged.
                currentContext.WebSite = ContextProvider.CurrentWebSite;
                currentContext.MicroSite = ContextProvider.CurrentMicroSiteIdentifier;
                currentContext.ApplicationName = ContextProvider.CurrentApplicationName;
                currentContext.UserProfile = ContextProvider.CurrentUserProfile;
                currentContext.Language = ContextProvider.CurrentLanguage;
                currentContext.Currency = ContextProvider.CurrentCurrency;
                currentContext.BillTo = ContextProvider.CurrentCustomer;
                currentContext.ShipTo = ContextProvider.CurrentShipTo;
                currentContext.Warehouse = ContextProvider.CurrentWarehouse;
            }

            ContextProvider.CurrentContext = currentContext;
            return currentContext;
        }

        /// <summary>
        /// The first path segment is taken as a microsite candidate. For an AbsolutePath of
        /// "/b2b/cart", Split gives ["", "b2b", "cart"] and microSiteId is "b2b". For "/", Split
        /// gives ["", ""] and microSiteId is "".
        /// </summary>
        protected virtual void SetWebsite(IUnitOfWork unitOfWork, CurrentContext currentContext, string pageUrlString)
        {
            var pageUrl = new Uri(pageUrlString);
            var pathSegments = pageUrl.AbsolutePath.Split('/');
            var host = pageUrl.Host;
            var microSiteId = pathSegments.Length > 0 ? pathSegments[1] : string.Empty;

            // Lookup by "host/segment" is tried first. The host alone is used only when no
            // microsite website matches.
            currentContext.WebSite = unitOfWork.GetTypedRepository<IWebSiteRepository>().GetByMicroSite(host + "/" + microSiteId)
                ?? unitOfWork.GetTypedRepository<IWebSiteRepository>().GetByDomain(host);
            // MicroSite is kept only when the segment appears, case-insensitively, in the
            // website's comma-separated MicroSiteIdentifiers. Otherwise it is empty, so an
            // ordinary first path segment such as "cart" is not treated as a microsite.
            currentContext.MicroSite = currentContext.WebSite.MicroSiteIdentifiers.Split(',').Any(o => o.EqualsIgnoreCase(microSiteId))
                ? microSiteId
                : string.Empty;
            currentContext.ApplicationName = currentContext.WebSite.ApplicationName;
        }

        protected virtual void SetUserProfile(IUnitOfWork unitOfWork, CurrentContext currentContext, HttpRequestMessage request)
        {
            var identity = request.GetRequestContext().Principal.Identity;
            // Anonymous callers get a null profile. SetBillTo and SetShipTo then choose defaults
            // instead of honouring requested ids.
            currentContext.UserProfile = identity.IsAuthenticated
                ? unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(identity.Name)
                : null;
        }

        protected virtual void SetLanguage(IUnitOfWork unitOfWork, CurrentContext currentContext, CurrentContextModel currentContextModel)
        {
            var language = currentContextModel.LanguageId.HasValue
                ? unitOfWork.GetRepository<Language>().Get(currentContextModel.LanguageId.Value)
                : null;
            // The default language is used when no id was given or when the id matches no stored
            // language.
            currentContext.Language = language ?? unitOfWork.GetTypedRepository<ILanguageRepository>().GetDefaultLanguage();
        }

        protected virtual void SetCurrency(IUnitOfWork unitOfWork, CurrentContext currentContext, CurrentContextModel currentContextModel)
        {
            var currency = currentContextModel.CurrencyId.HasValue
                ? unitOfWork.GetRepository<Currency>().Get(currentContextModel.CurrencyId.Value)
                : null;
            // Depends on SetWebsite having run, because the fallback is the website's default
            // currency.
            currentContext.Currency = currency ?? Currency.GetWebSiteDefaultCurrency(currentContext.WebSite);
        }

        protected virtual void SetBillTo(CurrentContext currentContext, CurrentContextModel currentContextModel)
        {
            // A requested bill-to is honoured only for a signed-in user. It must be among the
            // customers available to that user on this website. If it is not, FirstOrDefault
            // leaves BillTo null rather than falling back to the default.
            if (currentContext.UserProfile != null && currentContextModel.BillToId.HasValue)
            {
                currentContext.BillTo = DefaultCustomerProvider.GetAvailableCustomers(currentContext.WebSite, currentContext.UserProfile)
                    .FirstOrDefault(o => o.Id == currentContextModel.BillToId.Value);
            }
            else
            {
                currentContext.BillTo = DefaultCustomerProvider.GetDefaultCustomer(currentContext.WebSite, currentContext.UserProfile);
            }
        }

        protected virtual void SetShipTo(IUnitOfWork unitOfWork, CurrentContext currentContext, CurrentContextModel currentContextModel)
        {
            // The configuration value decides whether a ship-to may be the bill-to customer
            // itself.
            var allowBillToAddressForShipping = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("AllowBillToAddressForShipping");

            // A requested ship-to is used only when three things hold: the user is signed in, an
            // id was given, and either the setting allows it or a bill-to exists whose id differs
            // from the requested one. For example, with the setting false and ShipToId equal to
            // BillTo.Id, the default ship-to is chosen.
            if (currentContext.UserProfile != null
                && currentContextModel.ShipToId.HasValue
                && (allowBillToAddressForShipping
                    || (currentContext.BillTo != null && currentContextModel.ShipToId.Value != currentContext.BillTo.Id)))
            {
                // As with bill-to, an id not found among the available ship-tos leaves ShipTo
                // null.
                currentContext.ShipTo = DefaultShipToProvider.GetAvailableShipTos(currentContext.WebSite, currentContext.UserProfile, currentContext.BillTo, true)
                    .FirstOrDefault(o => o.Id == currentContextModel.ShipToId.Value);
            }
            else
            {
                currentContext.ShipTo = DefaultShipToProvider.GetDefaultShipTo(currentContext.WebSite, currentContext.UserProfile, currentContext.BillTo, true);
            }
        }

        protected virtual void SetWarehouse(IUnitOfWork unitOfWork, CurrentContext currentContext)
        {
            var customerOrder = ContextProvider.CurrentCustomerOrder;
            var billTo = currentContext.BillTo;
            var shipTo = currentContext.ShipTo;
            // The global default warehouse applies when none of the checks below supplies one.
            var warehouse = Warehouse.GetDefaultWarehouse();

            // Priority runs from the order's warehouse, to the ship-to's, to the bill-to's.
            // Customers whose number is "ABANDONED CART" are skipped, so their warehouse is never
            // used.
            if (customerOrder.DefaultWarehouse != null)
            {
                warehouse = customerOrder.DefaultWarehouse;
            }
            else if (shipTo != null && shipTo.CustomerNumber != "ABANDONED CART" && shipTo.DefaultWarehouse != null)
            {
                warehouse = shipTo.DefaultWarehouse;
            }
            else if (billTo != null && billTo.CustomerNumber != "ABANDONED CART" && billTo.DefaultWarehouse != null)
            {
                warehouse = billTo.DefaultWarehouse;
            }

            currentContext.Warehouse = warehouse;
        }
    }
}
