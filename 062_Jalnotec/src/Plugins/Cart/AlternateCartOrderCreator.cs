/*
 * Creates a cart order through the inherited per-user provider logic and records it as the
 * alternate cart, both for the current request and in a cookie. SetAlternateCartOrder first stores
 * the order in the per-request cache. If there is no order or no user profile, it removes the
 * cookie. Otherwise it writes the order id to the cookie, with an expiry taken from the cart
 * retention days.
 */
using System;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Cart
{
    public class AlternateCartOrderCreator : CartOrderProviderByUser, IAlternateCartOrderCreator
    {
        public AlternateCartOrderCreator(ICookieManager cookieManager, IPerRequestCacheManager perRequestCacheManager, IUnitOfWorkFactory unitOfWorkFactory, ICustomerOrderUtilities customerOrderUtilities, ICartPipeline cartPipeline, CartSettings cartSettings)
            : base(cookieManager, perRequestCacheManager, unitOfWorkFactory, customerOrderUtilities, cartPipeline, cartSettings)
        {
        }

        public virtual CustomerOrder CreateAlternateCartOrder()
        {
            var customerOrder = CreateCartOrder();
            SetAlternateCartOrder(customerOrder);
            return customerOrder;
        }

        public virtual void SetAlternateCartOrder(CustomerOrder customerOrder)
        {
            var siteContext = SiteContext.Current;
            // The cache is updated before the null check, so later lookups in this request see the
            // same value that was passed in.
            this.PerRequestCacheManager.Add(CustomerOrderKey, customerOrder);

            var userProfile = siteContext.UserProfileDto ?? siteContext.RememberedUserProfileDto;
            if (customerOrder == null || userProfile == null)
            {
                this.CookieManager.Remove(AlternateCartCookieName);
                return;
            }

            // With CartRetentionDays of 30, the cookie expires 30 days after OrderDate; zero or a
            // negative value passes null as the expiration.
            var expirationDate = this.CartRetentionDays > 0
                ? customerOrder.OrderDate.AddDays(this.CartRetentionDays)
                : (DateTimeOffset?)null;
            CookieManager.Add(AlternateCartCookieName, customerOrder.Id.ToString(), expirationDate);
        }
    }
}
