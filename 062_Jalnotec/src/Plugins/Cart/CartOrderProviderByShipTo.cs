/*
 * Narrows the per-user cart lookup to orders whose ship-to matches the ship-to currently selected
 * in the site context. It also turns off login adoption of the anonymous cookie cart.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Cart
{
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// Registered under "ByShipTo", which is the name a factory can resolve from the cart provider
    /// setting.
    /// </summary>
    [DependencyName("ByShipTo")]
    public class CartOrderProviderByShipTo : CartOrderProviderByUser
    {
        public CartOrderProviderByShipTo(
            ICookieManager cookieManager,
            IPerRequestCacheManager perRequestCacheManager,
            IUnitOfWorkFactory unitOfWorkFactory,
            ICustomerOrderUtilities customerOrderUtilities,
            ICartPipeline cartPipeline,
            CartSettings cartSettings)
            : base(cookieManager, perRequestCacheManager, unitOfWorkFactory, customerOrderUtilities, cartPipeline, cartSettings)
        {
        }

        /// <summary>
        /// False skips the cookie branch in GetCustomerOrderForLoggedInUser, so a logged-in user's
        /// cart always comes from the filtered query.
        /// </summary>
        protected override bool KeepCartAfterLogin => false;

        /// <summary>
        /// Runs after the base filter, so orders for any other ship-to are excluded.
        /// </summary>
        protected override IQueryable<CustomerOrder> ApplyCustomerOrderAdditionalFilter(IQueryable<CustomerOrder> query) =>
            query.Where(co => co.ShipToId == SiteContext.Current.ShipTo.Id);
    }
}
