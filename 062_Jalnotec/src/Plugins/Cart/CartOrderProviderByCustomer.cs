/*
 * Specializes the per-user cart provider under the dependency name "ByCustomer", so cart order
 * queries are narrowed to the current bill-to customer. It also fixes the base class's login flag
 * to false.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Cart
{
    [DependencyName("ByCustomer")]
    public class CartOrderProviderByCustomer : CartOrderProviderByUser
    {
        public CartOrderProviderByCustomer(ICookieManager cookieManager, IPerRequestCacheManager perRequestCacheManager, IUnitOfWorkFactory unitOfWorkFactory, ICustomerOrderUtilities customerOrderUtilities, ICartPipeline cartPipeline, CartSettings cartSettings)
            : base(cookieManager, perRequestCacheManager, unitOfWorkFactory, customerOrderUtilities, cartPipeline, cartSettings)
        {
        }

        /// <summary>
        /// The base class reads this flag; this provider always answers false.
        /// </summary>
        protected override bool KeepCartAfterLogin =>
            false;

        protected override IQueryable<CustomerOrder> ApplyCustomerOrderAdditionalFilter(IQueryable<CustomerOrder> query)
        {
            // SiteContext.Current.BillTo is read from the context in effect when the query is
            // evaluated, and orders belonging to any other customer id are dropped.
            return query.Where(co => co.CustomerId == SiteContext.Current.BillTo.Id);
        }
    }
}
