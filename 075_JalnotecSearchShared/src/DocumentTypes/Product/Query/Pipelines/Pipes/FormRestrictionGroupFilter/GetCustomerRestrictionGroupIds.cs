/*
 * Finds which active website restriction groups apply to the current customer context and stores
 * their ids as a hash set in CustomerRestrictionGroupIds. It builds one predicate for each context
 * source that is present (bill-to, ship-to, guest ERP customer) and ORs them together. It then
 * runs them against the query set by GetWebsiteRestrictionGroupQuery, so it must run after that
 * pipe. The Show, ShowOnly and Hide pipes then read the set.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetCustomerRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly CustomerDefaultsSettings customerDefaultsSettings;

        public GetCustomerRestrictionGroupIds(CustomerDefaultsSettings customerDefaultsSettings)
        {
            this.customerDefaultsSettings = customerDefaultsSettings;
        }

        public int Order => 500;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            var restrictionGroupCustomerExpressions = new List<Expression<Func<RestrictionGroupCustomer, bool>>>();

            // A bill-to link counts only when the group-customer row is flagged ApplyWhenBillTo.
            // The ship-to check below works the same way with ApplyWhenShipTo.
            if (parameter.SiteContext.BillTo is not null)
            {
                restrictionGroupCustomerExpressions.Add(p => p.CustomerId == parameter.SiteContext.BillTo.Id && p.ApplyWhenBillTo);
            }

            if (parameter.SiteContext.ShipTo is not null)
            {
                restrictionGroupCustomerExpressions.Add(p => p.CustomerId == parameter.SiteContext.ShipTo.Id && p.ApplyWhenShipTo);
            }

            // The guest ERP customer is added only for guest profiles, and only when a guest
            // customer id is configured and the setting enables it. Unlike the two checks above,
            // it needs no ApplyWhen flag.
            if (parameter.SiteContext.UserProfileDto is not null && parameter.SiteContext.UserProfileDto.IsGuest && customerDefaultsSettings.GuestErpCustomerId != Guid.Empty && customerDefaultsSettings.IncludeGuestErpCustomerInRestrictionGroupEvaluation)
            {
                restrictionGroupCustomerExpressions.Add(p => p.CustomerId == customerDefaultsSettings.GuestErpCustomerId);
            }

            // Aggregate throws on an empty sequence, so with no context source the set is left as
            // it was. With one predicate, Aggregate returns it unchanged; with bill-to and ship-to
            // it yields bill-to OrElse ship-to.
            if (restrictionGroupCustomerExpressions.Any())
            {
                var combinedFilter = restrictionGroupCustomerExpressions.Aggregate((x, y) => x.OrElse(y));

                result.CustomerRestrictionGroupIds = result.WebsiteRestrictionGroupQuery
                                                           .Where(o => o.RestrictionGroupCustomers.AsQueryable().Any(combinedFilter))
                                                           .Select(o => o.Id)
                                                           .ToHashSet();
            }

            return result;
        }
    }
}
