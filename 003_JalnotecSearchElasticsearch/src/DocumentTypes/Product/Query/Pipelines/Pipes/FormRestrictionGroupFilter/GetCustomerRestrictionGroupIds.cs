/*
 * Finds which of the website's active restriction groups apply to the current customer context and
 * stores their ids in CustomerRestrictionGroupIds. It builds one predicate for each source that is
 * present (bill-to, ship-to, guest ERP customer), joins them with OrElse, and runs them against
 * the group query from GetWebsiteRestrictionGroupQuery. The later Show, ShowOnly and Hide pipes
 * read this set and do nothing when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetCustomerRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly CustomerDefaultsSettings customerDefaultsSettings;

        public GetCustomerRestrictionGroupIds(CustomerDefaultsSettings customerDefaultsSettings)
        {
            this.customerDefaultsSettings = customerDefaultsSettings;
        }

        public int Order
        {
            get { return 500; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // The conditions are expressions rather than delegates so they can be passed to
            // Queryable.Any inside the group query.
            var conditions = new List<Expression<Func<RestrictionGroupCustomer, bool>>>();
            if (parameter.SiteContext.BillTo != null)
            {
                conditions.Add(p => p.CustomerId == parameter.SiteContext.BillTo.Id && p.ApplyWhenBillTo);
            }

            if (parameter.SiteContext.ShipTo != null)
            {
                conditions.Add(p => p.CustomerId == parameter.SiteContext.ShipTo.Id && p.ApplyWhenShipTo);
            }

            // The guest ERP customer counts only for a guest user, only when it is configured (a
            // non-empty Guid), and only when the include setting is on; unlike the other two
            // conditions, no ApplyWhen flag is checked.
            if (parameter.SiteContext.UserProfileDto != null && parameter.SiteContext.UserProfileDto.IsGuest && customerDefaultsSettings.GuestErpCustomerId != Guid.Empty && customerDefaultsSettings.IncludeGuestErpCustomerInRestrictionGroupEvaluation)
            {
                conditions.Add(p => p.CustomerId == customerDefaultsSettings.GuestErpCustomerId);
            }

            // Aggregate without a seed throws on an empty list, so with no sources the ids are
            // left untouched; one condition passes through unchanged, and three yield (a OrElse b)
            // OrElse c.
            if (conditions.Any())
            {
                var combinedFilter = conditions.Aggregate((x, y) => x.OrElse(y));
                result.CustomerRestrictionGroupIds = result.WebsiteRestrictionGroupQuery.Where(o => o.RestrictionGroupCustomers.AsQueryable().Any(combinedFilter)).Select(o => o.Id).ToHashSet();
            }

            return result;
        }
    }
}
