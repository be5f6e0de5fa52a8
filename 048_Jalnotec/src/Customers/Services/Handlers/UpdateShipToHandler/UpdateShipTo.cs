/*
 * Applies the requested changes to the ship-to entity that GetShipTo placed on result.ShipTo,
 * editing that instance in place. Text fields keep their stored value when the request leaves them
 * null. The guest flag follows the parent bill-to, and country and state are resolved through the
 * customer utilities. The ship-to's restriction group is then re-evaluated, and a reported change
 * resets the cached category menu and the current website's category facets.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateShipToHandler
{
    using System;

    using Jalnotec.ContentLibrary.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("UpdateShipTo")]
    public sealed class UpdateShipTo : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        private readonly ICustomerUtilities customerUtilities;
        private readonly IRestrictionGroupRulesEngine restrictionGroupRulesEngine;
        /// <summary>
        /// Lazy, so these providers are only resolved when a restriction group change calls for a
        /// cache reset.
        /// </summary>
        private readonly Lazy<ICatalogLinkProvider> catalogLinkProvider;
        private readonly Lazy<IProductSearchProvider> productSearchProvider;

        public UpdateShipTo(ICustomerUtilities customerUtilities, IRestrictionGroupRulesEngine restrictionGroupRulesEngine, Lazy<ICatalogLinkProvider> catalogLinkProvider, Lazy<IProductSearchProvider> productSearchProvider)
        {
            this.customerUtilities = customerUtilities;
            this.restrictionGroupRulesEngine = restrictionGroupRulesEngine;
            this.catalogLinkProvider = catalogLinkProvider;
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            var shipTo = result.ShipTo;

            // Taken from the bill-to rather than the request, so after this handler the ship-to's
            // guest flag matches its parent. This needs result.BillTo to be set by GetShipTo.
            shipTo.IsGuest = result.BillTo.IsGuest;
            // Null keeps the stored value, while an empty string overwrites it. For example,
            // Address2 = "" clears the second address line.
            shipTo.FirstName = parameter.FirstName ?? shipTo.FirstName;
            shipTo.LastName = parameter.LastName ?? shipTo.LastName;
            shipTo.CompanyName = parameter.CompanyName ?? shipTo.CompanyName;
            shipTo.Attention = parameter.Attention ?? shipTo.Attention;
            shipTo.Address1 = parameter.Address1 ?? shipTo.Address1;
            shipTo.Address2 = parameter.Address2 ?? shipTo.Address2;
            shipTo.Address3 = parameter.Address3 ?? shipTo.Address3;
            shipTo.Address4 = parameter.Address4 ?? shipTo.Address4;
            shipTo.City = parameter.City ?? shipTo.City;
            shipTo.PostalCode = parameter.PostalCode ?? shipTo.PostalCode;
            shipTo.Phone = parameter.Phone ?? shipTo.Phone;
            shipTo.Fax = parameter.Fax ?? shipTo.Fax;
            shipTo.Email = parameter.Email ?? shipTo.Email;
            // Assigned without a fallback, so the request's value replaces the stored one.
            shipTo.IsVmiLocation = parameter.IsVmiLocation;

            this.customerUtilities.SetCountry(unitOfWork, parameter.CountryId, shipTo);
            this.customerUtilities.SetState(unitOfWork, parameter.StateId, shipTo);

            // The caches are reset only when RefreshRestrictionGroup returns true.
            if (this.restrictionGroupRulesEngine.RefreshRestrictionGroup(shipTo))
            {
                this.catalogLinkProvider.Value.ResetCategoryMenuCache();
                this.productSearchProvider.Value.ResetAllCategoryFacetsCache(SiteContext.Current.WebsiteDto.Id);
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
