/*
 * Applies the requested changes to the bill-to entity that GetBillTo placed on result.BillTo,
 * editing that object in place. Each text field keeps its stored value when the request leaves it
 * null. Country and state are resolved through the customer utilities, and the bill-to's
 * restriction group is re-evaluated. When that re-evaluation reports a change, the cached category
 * menu and the current website's category facets are reset. A budget enforcement level is applied
 * only when the request's string parses as the enum.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateBillToHandler
{
    using System;

    using Jalnotec.ContentLibrary.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("UpdateBillTo")]
    public sealed class UpdateBillTo : HandlerBase<UpdateBillToParameter, UpdateBillToResult>
    {
        private readonly ICustomerUtilities customerUtilities;
        private readonly IRestrictionGroupRulesEngine restrictionGroupRulesEngine;
        /// <summary>
        /// Both providers are wrapped in Lazy, so they are only created when a restriction group
        /// change calls for a cache reset.
        /// </summary>
        private readonly Lazy<ICatalogLinkProvider> catalogLinkProvider;
        private readonly Lazy<IProductSearchProvider> productSearchProvider;

        public UpdateBillTo(ICustomerUtilities customerUtilities, IRestrictionGroupRulesEngine restrictionGroupRulesEngine, Lazy<ICatalogLinkProvider> catalogLinkProvider, Lazy<IProductSearchProvider> productSearchProvider)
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

        public override UpdateBillToResult Execute(IUnitOfWork unitOfWork, UpdateBillToParameter parameter, UpdateBillToResult result)
        {
            // result.BillTo must already be set by GetBillTo. This handler edits that same
            // instance, so CreateGetBillToResult later sees the changes.
            var billTo = result.BillTo;

            // Null means leave the field as it is. An empty string is not null, so for example
            // FirstName = "" clears the stored name.
            billTo.IsGuest = parameter.IsGuest ?? billTo.IsGuest;
            billTo.FirstName = parameter.FirstName ?? billTo.FirstName;
            billTo.LastName = parameter.LastName ?? billTo.LastName;
            billTo.CompanyName = parameter.CompanyName ?? billTo.CompanyName;
            billTo.Attention = parameter.Attention ?? billTo.Attention;
            billTo.Address1 = parameter.Address1 ?? billTo.Address1;
            billTo.Address2 = parameter.Address2 ?? billTo.Address2;
            billTo.Address3 = parameter.Address3 ?? billTo.Address3;
            billTo.Address4 = parameter.Address4 ?? billTo.Address4;
            billTo.City = parameter.City ?? billTo.City;
            billTo.PostalCode = parameter.PostalCode ?? billTo.PostalCode;
            billTo.Phone = parameter.Phone ?? billTo.Phone;
            billTo.Fax = parameter.Fax ?? billTo.Fax;
            billTo.Email = parameter.Email ?? billTo.Email;
            // Falls back twice: the request's title, then the stored description, then an empty
            // string, so this property is never left null here.
            billTo.CostCodeDescription = parameter.CostCodeTitle ?? billTo.CostCodeDescription ?? string.Empty;
            // Taken straight from the request with no fallback to the stored value.
            billTo.IsVmiLocation = parameter.IsVmiLocation;

            this.customerUtilities.SetCountry(unitOfWork, parameter.CountryId, billTo);
            this.customerUtilities.SetState(unitOfWork, parameter.StateId, billTo);

            // The caches are reset only when the rules engine returns true. Otherwise neither lazy
            // provider is resolved.
            if (this.restrictionGroupRulesEngine.RefreshRestrictionGroup(billTo))
            {
                this.catalogLinkProvider.Value.ResetCategoryMenuCache();
                this.productSearchProvider.Value.ResetAllCategoryFacetsCache(SiteContext.Current.WebsiteDto.Id);
            }

            BudgetEnforcementLevel budgetLevel;

            // By default we take what was populated in the handler above, but if the parameter was set, we possible update it.
            if (parameter.BudgetEnforcementLevel != null && Enum.TryParse(parameter.BudgetEnforcementLevel, true, out budgetLevel))
            {
                // Matching ignores case, and ToString stores the enum's own spelling of the
                // matched name. A null or unparseable string skips this assignment.
                billTo.BudgetEnforcementLevel = budgetLevel.ToString();
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
