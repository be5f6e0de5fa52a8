/*
 * Finds, creates and remembers the shopper's current cart order. LookupCustomerOrder first checks
 * the per-request cache and then runs a query. A signed-in user's cart comes from the base filter
 * plus the additional-filter hook; an anonymous visitor's cart comes from an order id in a
 * per-website cookie. Approval and alternate-cart cookies can then swap in a different order.
 * GetCartOrder accepts the order only in an allowed status, moves it to the current user and
 * stores it back through SetCartOrder. GetOrCreateCartOrder calls CreateCartOrder when no cart
 * exists. Subclasses change the behaviour by overriding the virtual filter, the cookie names and
 * KeepCartAfterLogin.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.Plugins.Cart
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.SystemSetting;

    /// <summary>
    /// Registered under "ByUser", and also the base class for the "ByShipTo" provider.
    /// </summary>
    [DependencyName("ByUser")]
    public class CartOrderProviderByUser : ICartOrderProvider
    {
        /// <summary>
        /// Key shared by SetCartOrder, LookupCustomerOrder and ClearCache, so all three read and
        /// write the same per-request entry.
        /// </summary>
        protected const string CustomerOrderKey = "CurrentCustomerOrder";

        protected readonly ICookieManager CookieManager;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly ICartPipeline CartPipeline;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        /// <summary>
        /// Obtained once in the constructor, so every repository call in this provider uses the
        /// same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly CartSettings CartSettings;
        /// <summary>
        /// Backing field for CartRetentionDays; it stays null until that property is first read.
        /// </summary>
        private int? cartRetentionDays;

        public CartOrderProviderByUser(
            ICookieManager cookieManager,
            IPerRequestCacheManager perRequestCacheManager,
            IUnitOfWorkFactory unitOfWorkFactory,
            ICustomerOrderUtilities customerOrderUtilities,
            ICartPipeline cartPipeline,
            CartSettings cartSettings)
        {
            this.CookieManager = cookieManager;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.CartPipeline = cartPipeline;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CartSettings = cartSettings;
        }

        /// <summary>
        /// Includes the website id, so each website keeps its own anonymous cart cookie.
        /// </summary>
        protected virtual string CartCookieName => $"{SiteContext.Current.WebsiteDto.Id}_Cart";

        protected virtual string AlternateCartCookieName => $"{SiteContext.Current.WebsiteDto.Id}_AlternateCart";

        /// <summary>
        /// Reads the setting on first use and caches it in the field. GetValueOrDefault turns an
        /// unset value into 0, and callers treat 0 or less as no retention limit.
        /// </summary>
        protected virtual int CartRetentionDays => (this.cartRetentionDays ?? (this.cartRetentionDays = SettingsGroupProvider.Current.Get<AbandonedCartsSettings>().RetentionDays)).GetValueOrDefault();

        /// <summary>
        /// When true, a signed-in user's lookup first tries the cart id stored in the anonymous
        /// cart cookie.
        /// </summary>
        protected virtual bool KeepCartAfterLogin => true;

        /// <summary>
        /// Applies the base customer order filter that must be present regardless of where the cart is stored
        /// <para>By default this performs the following filter:</para>
        /// <list type="bullet">
        ///     <item><description>Base query is selected from the CustomerOrder</description></item>
        ///     <item><description>Limits results to the current website</description></item>
        ///     <item><description>Limits results to orders initiated by the current user with cart or punch-out status where the CustomerOrder order date is within the cart retention period</description></item>
        /// </list>
        /// </summary>
        protected virtual IQueryable<CustomerOrder> ApplyCustomerOrderBaseFilter(IQueryable<CustomerOrder> query)
        {
            // With 30 retention days, only orders dated later than 30 days before now pass. With 0
            // or less the cutoff is DateTimeOffset.MinValue, so the order date effectively does
            // not filter.
            var minValidOrderDate = CartRetentionDays > 0
                ? DateTimeProvider.Current.Now.AddDays(-CartRetentionDays)
                : DateTimeOffset.MinValue;
            // This class calls the filter only from the signed-in branch, where one of these
            // profiles is present.
            var currentUserProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            string rawPunchOutCookie = CookieManager.Get("PunchOutSessionId");
            // The value is null when the cookie is blank, when no session matches it, or when the
            // session has no order.
            var punchOutSessionCustomerOrderId = !rawPunchOutCookie.IsBlank() ? (UnitOfWork.GetRepository<PunchOutSession>().Get(rawPunchOutCookie)?.CustomerOrderId) : null;

            // Without a punch-out order, only orders in "Cart" status match. With one, only that
            // exact order in "PunchOut" status matches, so the ordinary carts are hidden during a
            // punch-out session.
            return query.Where(
                co =>
                    co.WebsiteId == SiteContext.Current.WebsiteDto.Id &&
                    co.Customer.IsActive &&
                    co.ShipTo.IsActive &&
                    co.InitiatedByUserProfileId == currentUserProfile.Id &&
                    co.Type != "Job" &&
                    (
                        (co.Status == "Cart" && punchOutSessionCustomerOrderId == null) ||
                        (co.Status == "PunchOut" && co.Id == punchOutSessionCustomerOrderId)
                    ) &&
                    co.OrderDate > minValidOrderDate);
        }

        /// <summary>
        /// Hook applied after the base filter. It returns the query unchanged here; ByShipTo
        /// narrows it by ship-to.
        /// </summary>
        protected virtual IQueryable<CustomerOrder> ApplyCustomerOrderAdditionalFilter(IQueryable<CustomerOrder> query) => query;

        public virtual CustomerOrder GetCartOrder()
        {
            var customerOrder = this.LookupCustomerOrder();

            if (customerOrder != null)
            {
                // Approval and alternate carts are returned as they are, without reassigning the
                // user or calling SetCartOrder. LookupCustomerOrder has already cached them.
                if (customerOrder.Status == "AwaitingApproval" || customerOrder.Status == "AlternateCart")
                {
                    return customerOrder;
                }
            }

            // Any other status, for example a submitted order held in the cache, means there is no
            // usable cart.
            if (customerOrder == null || customerOrder.Status != "Cart" && customerOrder.Status != "PunchOut")
            {
                return null;
            }

            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var loggedInUserProfile = userProfileDto == null ? null : this.UnitOfWork.GetRepository<UserProfile>().Get(userProfileDto.Id);

            // Compares entity references. If the placer differs from the current user, both
            // initiator and placer move to that user, or are cleared when nobody is signed in.
            if (customerOrder.PlacedByUserProfile != loggedInUserProfile)
            {
                customerOrder.InitiatedByUserProfileId = loggedInUserProfile?.Id;
                customerOrder.InitiatedByUserProfile = loggedInUserProfile;
                customerOrder.PlacedByUserProfileId = loggedInUserProfile?.Id;
                customerOrder.PlacedByUserProfile = loggedInUserProfile;
                customerOrder.PlacedByUserName = loggedInUserProfile?.UserName ?? string.Empty;
                customerOrder.IsGuestOrder = loggedInUserProfile?.IsGuest ?? false;
            }

            // Re-caches the order and, for anonymous visitors, refreshes the cart cookie and its
            // expiry.
            this.SetCartOrder(customerOrder);

            return customerOrder;
        }

        public virtual CustomerOrder GetOrCreateCartOrder()
        {
            var customerOrder = this.GetCartOrder();

            if (customerOrder != null)
            {
                return customerOrder;
            }

            // Can return null when IsCartCreationAllowed fails. SetCartOrder(null) then removes an
            // anonymous visitor's cookie, and the caller receives null.
            customerOrder = this.CreateCartOrder();

            this.SetCartOrder(customerOrder);

            return customerOrder;
        }

        public virtual void SetCartOrder(CustomerOrder customerOrder)
        {
            // Always cached, even when the order is null, so later lookups in the same request
            // skip the query.
            this.PerRequestCacheManager.Add(CustomerOrderKey, customerOrder);

            // Only anonymous visitors need the cookie, because a signed-in user's cart is found by
            // query.
            if ((SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto) == null)
            {
                if (customerOrder == null)
                {
                    this.CookieManager.Remove(this.CartCookieName);
                }
                else
                {
                    // The cookie expires retention days after the order date, for example
                    // OrderDate plus 30 days. With no retention limit, no expiry is passed.
                    this.CookieManager.Add(this.CartCookieName, customerOrder.Id.ToString(), this.CartRetentionDays > 0 ? (DateTimeOffset?)customerOrder.OrderDate.AddDays(this.CartRetentionDays) : null);
                }
            }
        }

        public virtual void ClearCache()
        {
            // Makes the next LookupCustomerOrder query the order again instead of using the cached
            // one.
            this.PerRequestCacheManager.Remove(CustomerOrderKey);
        }

        protected virtual CustomerOrder CreateCartOrder()
        {
            if (!this.IsCartCreationAllowed())
            {
                return null;
            }

            var customerOrderRepository = this.UnitOfWork.GetRepository<CustomerOrder>();
            var customerOrder = customerOrderRepository.Create();

            customerOrder.Status = "Cart";
            // A fresh GUID string, so every new cart gets a distinct order number.
            customerOrder.OrderNumber = Guid.NewGuid().ToString();

            var billTo = SiteContext.Current.BillTo;
            // Without a bill-to in the context, the shared abandoned-cart customer acts as the
            // bill-to and no ship-to is set.
            if (billTo == null)
            {
                customerOrder.Customer = this.GetAbandonedCartCustomer();
                // VerifyResults checks the pipeline result before creation continues.
                PipelineHelper.VerifyResults(this.CartPipeline.SetBillTo(new SetBillToParameter { Cart = customerOrder, BillTo = customerOrder.Customer }));
            }
            else
            {
                customerOrder.Customer = billTo;
                PipelineHelper.VerifyResults(this.CartPipeline.SetBillTo(new SetBillToParameter { Cart = customerOrder, BillTo = customerOrder.Customer }));
                customerOrder.ShipTo = SiteContext.Current.ShipTo;
                PipelineHelper.VerifyResults(this.CartPipeline.SetShipTo(new SetShipToParameter { Cart = customerOrder, ShipTo = customerOrder.ShipTo }));
            }

            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var initiatedByUserProfile = userProfileDto == null ? null : this.UnitOfWork.GetRepository<UserProfile>().Get(userProfileDto.Id);

            // Same user assignment as in GetCartOrder: initiator and placer are the current
            // profile, or null for anonymous visitors.
            customerOrder.InitiatedByUserProfile = initiatedByUserProfile;
            customerOrder.InitiatedByUserProfileId = initiatedByUserProfile?.Id;
            customerOrder.PlacedByUserProfile = initiatedByUserProfile;
            customerOrder.PlacedByUserProfileId = initiatedByUserProfile?.Id;
            customerOrder.PlacedByUserName = initiatedByUserProfile?.UserName ?? string.Empty;
            customerOrder.IsGuestOrder = initiatedByUserProfile?.IsGuest ?? false;

            customerOrder.Type = "Order";
            customerOrder.Website = this.UnitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);
            customerOrder.WebsiteId = SiteContext.Current.WebsiteDto.Id;

            var currencyDto = SiteContext.Current?.CurrencyDto;
            if (currencyDto != null)
            {
                this.CustomerOrderUtilities.SetCurrency(customerOrder, currencyDto.Id);
            }

            this.CustomerOrderUtilities.SetImpersonatedBy(customerOrder);

            // Inserted and saved before returning, so the order is stored when SetCartOrder writes
            // its id to the cookie.
            customerOrderRepository.Insert(customerOrder);

            this.UnitOfWork.Save();

            return customerOrder;
        }

        /// <summary>
        /// Finds or creates the single bill-to numbered "ABANDONED CART" that anonymous carts
        /// share. It is created and saved only when the lookup finds none.
        /// </summary>
        protected virtual Customer GetAbandonedCartCustomer()
        {
            var customerRepository = this.UnitOfWork.GetTypedRepository<ICustomerRepository>();

            var abandonedCartCustomer = customerRepository.GetBillToByNumber("ABANDONED CART");
            if (abandonedCartCustomer == null)
            {
                abandonedCartCustomer = customerRepository.Create();
                abandonedCartCustomer.CustomerNumber = "ABANDONED CART";
                abandonedCartCustomer.IsBillTo = true;

                customerRepository.Insert(abandonedCartCustomer);

                this.UnitOfWork.Save();
            }

            return abandonedCartCustomer;
        }

        protected virtual CustomerOrder LookupCustomerOrder()
        {
            // The cache wins over the database. GetCustomerOrder runs only when the cache yields
            // null.
            var customerOrder = this.PerRequestCacheManager.Get<CustomerOrder>(CustomerOrderKey) ?? this.GetCustomerOrder();

            // The approval replacement runs first and the alternate replacement second, so a valid
            // alternate-cart cookie overrides both.
            customerOrder = this.ReplaceWithApprovalOrderIfNeeded(customerOrder);
            customerOrder = this.ReplaceWithAlternateOrderIfNeeded(customerOrder);

            // The result is cached even when it is null.
            this.PerRequestCacheManager.Add(CustomerOrderKey, customerOrder);

            return customerOrder;
        }

        protected virtual CustomerOrder GetCustomerOrder()
        {
            // A remembered profile counts as signed in here. The approval and alternate checks,
            // however, require UserProfileDto itself.
            if ((SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto) != null)
            {
                return this.GetCustomerOrderForLoggedInUser();
            }

            return this.GetCustomerOrderForNotLoggedUser();
        }

        /// <summary>
        /// OrderLines is included again before each ThenInclude, because every ThenInclude chains
        /// off the Include just before it. This loads the lines' custom properties, product and VAT
        /// along with the customer.
        /// </summary>
        private IQueryable<CustomerOrder> GetCustomerOrderTableWithExpands() => this.UnitOfWork
            .GetRepository<CustomerOrder>()
            .GetTable()
            .Include(o => o.OrderLines)
            .Include(o => o.Customer)
            .Include(o => o.OrderLines)
            .ThenInclude(o => o.CustomProperties)
            .Include(o => o.OrderLines)
            .ThenInclude(o => o.Product)
            .Include(o => o.OrderLines)
            .ThenInclude(o => o.OrderLineVat);

        private CustomerOrder GetCustomerOrderById(string rawCustomerOrderId)
        {
            // A blank or non-GUID value returns null without querying.
            if (Guid.TryParse(rawCustomerOrderId, out var customerOrderId))
            {
                return this.GetCustomerOrderTableWithExpands().FirstOrDefault(o => o.Id == customerOrderId);
            }

            return null;
        }

        protected virtual CustomerOrder GetCustomerOrderForNotLoggedUser()
        {
            return this.GetCustomerOrderById(this.CookieManager.Get(this.CartCookieName));
        }

        protected virtual CustomerOrder GetCustomerOrderForLoggedInUser()
        {
            if (this.KeepCartAfterLogin)
            {
                // The cookie holds the id of the cart the visitor had before signing in.
                var rawCartId = this.CookieManager.Get(this.CartCookieName);
                if (!rawCartId.IsBlank())
                {
                    var customerOrder = this.GetCustomerOrderById(rawCartId);

                    if (customerOrder == null)
                    {
                        // The cookie points to a missing order, so it is dropped.
                        this.CookieManager.Remove(this.CartCookieName);
                    }
                    else
                    {
                        // The cookie cart already belongs to this user. The cookie is removed and
                        // the user's other matching carts are marked "Void", leaving this cart as
                        // the only one.
                        if (customerOrder.InitiatedByUserProfileId == (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id)
                        {
                            this.CookieManager.Remove(this.CartCookieName);
                            var query = this.ApplyCustomerOrderBaseFilter(this.GetCustomerOrderTableWithExpands());
                            this.ApplyCustomerOrderAdditionalFilter(query).Where(co => co.Id != customerOrder.Id).Each(co => { co.Status = "Void"; });
                        }

                        // A cart with no initiator, such as a cart built before signing in, is
                        // adopted as it is, and its cookie stays until GetCartOrder reassigns it.
                        if (customerOrder.InitiatedByUserProfileId == null || customerOrder.InitiatedByUserProfileId == (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id)
                        {
                            return customerOrder;
                        }

                        // The cart belongs to another user, so the cookie is dropped and the query
                        // below runs.
                        this.CookieManager.Remove(this.CartCookieName);
                    }
                }
            }

            var customerOrderTable = ApplyCustomerOrderBaseFilter(this.GetCustomerOrderTableWithExpands());

            customerOrderTable = this.ApplyCustomerOrderAdditionalFilter(customerOrderTable);

            // When several carts match, the most recently created one wins.
            return customerOrderTable.OrderByDescending(co => co.CreatedOn).FirstOrDefault();
        }

        protected virtual CustomerOrder ReplaceWithApprovalOrderIfNeeded(CustomerOrder customerOrder)
        {
            var customerOrderForApprovalCookieName = $"{SiteContext.Current.WebsiteDto.Id}_CustomerOrderForApproval";
            var rawCartId = this.CookieManager.Get(customerOrderForApprovalCookieName);
            // Nothing to do when there is no approval cookie or it already names the current
            // order.
            if (rawCartId.IsBlank() || rawCartId.EqualsIgnoreCase(customerOrder?.Id.ToString()))
            {
                return customerOrder;
            }

            var customerOrderForApprovalAllowed = this.GetCustomerOrderById(rawCartId);
            var userProfile = SiteContext.Current.UserProfileDto;
            // An approval order can replace the cart only while it is "AwaitingApproval" and a
            // non-remembered user is signed in. Otherwise the stale cookie is removed.
            if (customerOrderForApprovalAllowed == null || customerOrderForApprovalAllowed.Status != "AwaitingApproval" || userProfile == null)
            {
                this.CookieManager.Remove(customerOrderForApprovalCookieName);
                return customerOrder;
            }

            // The assigned approver always gets the order.
            if (customerOrderForApprovalAllowed.ApproverUserProfileId == userProfile.Id)
            {
                return customerOrderForApprovalAllowed;
            }

            // Apart from the approver, only administrators get further checks. Anyone else keeps
            // the current cart.
            if (!SiteContext.Current.IsUserInRole("Administrator"))
            {
                return customerOrder;
            }

            // True when none of the bill-to customer's user profiles is the current user. Such an
            // administrator keeps the current cart.
            var checkIfSharedCustomerAdministrator = this.UnitOfWork
                .GetRepository<Customer>()
                .GetTable()
                .Include(o => o.UserProfiles)
                .FirstOrDefault(o => o.Id == customerOrderForApprovalAllowed.CustomerId)
                .UserProfiles.All(m => m.Id != userProfile.Id);
            if (checkIfSharedCustomerAdministrator)
            {
                return customerOrder;
            }

            var customerId = customerOrderForApprovalAllowed.CustomerId;
            // An order shipped to the bill-to itself needs no ship-to assignment check.
            if (customerId.Equals(customerOrderForApprovalAllowed.ShipToId))
            {
                return customerOrderForApprovalAllowed;
            }

            var assignedShipToCustomers = this.UnitOfWork.GetTypedRepository<ICustomerRepository>().GetAssignedShipTos(customerOrderForApprovalAllowed.Customer, userProfile.Id);

            // An administrator with no assigned ship-tos may open the order for any ship-to.
            // Otherwise the order's ship-to must be among the assigned ones.
            if (!assignedShipToCustomers.Any())
            {
                return customerOrderForApprovalAllowed;
            }

            if (assignedShipToCustomers.Any(s => s.Id == customerOrderForApprovalAllowed.ShipToId))
            {
                return customerOrderForApprovalAllowed;
            }

            return customerOrder;
        }

        protected virtual CustomerOrder ReplaceWithAlternateOrderIfNeeded(CustomerOrder customerOrder)
        {
            var rawCartId = this.CookieManager.Get(this.AlternateCartCookieName);
            if (rawCartId.IsBlank() || rawCartId.EqualsIgnoreCase(customerOrder?.Id.ToString()))
            {
                return customerOrder;
            }

            // Fetched by raw id through the plain repository, so the related data that
            // GetCustomerOrderTableWithExpands includes is not loaded here.
            var alternateCustomerOrder = this.UnitOfWork.GetRepository<CustomerOrder>().Get(rawCartId);
            var userProfile = SiteContext.Current.UserProfileDto;
            // Only an order in "AlternateCart" status, seen by a non-remembered signed-in user,
            // replaces the cart. Otherwise the cookie is cleared.
            if (alternateCustomerOrder == null || alternateCustomerOrder.Status != "AlternateCart" || userProfile == null)
            {
                this.CookieManager.Remove(this.AlternateCartCookieName);
                return customerOrder;
            }

            return alternateCustomerOrder;
        }

        protected virtual bool IsCartCreationAllowed()
        {
            bool storefrontAccessIsProtected =
                SettingsGroupProvider.Current.Get<SecuritySettings>().StorefrontAccess
                != StorefrontAccess.NoSignInRequired;
            var currentUserProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            // Creation is allowed whenever the storefront requires no sign-in. Otherwise a user or
            // remembered profile must be present.
            return (!storefrontAccessIsProtected || currentUserProfile != null);
        }
    }
}
