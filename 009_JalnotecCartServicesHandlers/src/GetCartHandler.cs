/*
 * Resolves the cart a request refers to and decides whether the current user may use it. With no
 * CartId it takes the session's cart from the cart order provider, or builds a new order from the
 * site context, and brings its currency in line with the site currency. With a CartId it loads
 * that order and returns not-found if there is none. Carts whose bill-to or ship-to customer is
 * inactive are rejected, and so are carts the user may not access. On success the cart is placed
 * on the result and the next handler runs; the other handlers here call this one through the
 * handler factory before they read or change a cart.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;

    [DependencyName("GetCartHandler")]
    public class GetCartHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        protected readonly ICartOrderProviderFactory CartOrderProviderFactory;
        /// <summary>
        /// The lazy services are created only when a branch first reads Value; the customer
        /// service, for example, is used only by the administrator checks in CartAvailableToUser.
        /// </summary>
        protected readonly Lazy<ICustomerService> CustomerService;
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly Lazy<IPricingPipeline> PricingPipeline;

        public GetCartHandler(ICartOrderProviderFactory cartOrderProviderFactory, Lazy<ICustomerOrderUtilities> customerOrderUtilities, Lazy<ICustomerService> customerService, IAuthenticationService authenticationService, Lazy<IPricingPipeline> pricingPipeline)
        {
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.CartOrderProviderFactory = cartOrderProviderFactory;
            this.CustomerService = customerService;
            this.AuthenticationService = authenticationService;
            this.PricingPipeline = pricingPipeline;
        }

        public override int Order => 500;

        /// <summary>
        /// Each failure returns an error result at once and does not run the next handler.
        /// </summary>
        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var cartOrderProvider = this.CartOrderProviderFactory.GetCartOrderProvider();
            CustomerOrder cart;
            if (!parameter.CartId.HasValue)
            {
                CustomerOrder cartOrder = cartOrderProvider.GetCartOrder();
                // An anonymous visitor with a remembered profile is treated as that profile when
                // the new order's placed-by fields are filled.
                var currentUserProfile = SiteContext.Current?.UserProfile ?? SiteContext.Current?.RememberedUserProfile;
                // Without a provider cart, a new order with status "Cart" is built here, and its
                // placed-by user name falls back to an empty string when there is no profile.
                var customerOrder = cartOrder ?? new CustomerOrder
                {
                    Status = "Cart",
                    PlacedByUserProfile = currentUserProfile,
                    PlacedByUserProfileId = currentUserProfile?.Id,
                    PlacedByUserName = currentUserProfile?.UserName ?? string.Empty
                };

                cart = customerOrder;

                var currentCurrency = SiteContext.Current?.CurrencyDto;
                // Repricing is forced when the cart has no currency or a different one; for
                // example, a cart in currency A viewed while the site uses B is switched to B.
                // Promotions, shipping and tax are flagged for recalculation first so that the
                // forced pricing run recomputes them.
                if (currentCurrency != null && (!cart.CurrencyId.HasValue || cart.CurrencyId.GetValueOrDefault() != currentCurrency.Id))
                {
                    this.CustomerOrderUtilities.Value.SetCurrency(cart, currentCurrency.Id);
                    cart.RecalculatePromotions = true;
                    cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
                    cart.RecalculateTax = true;
                    this.PricingPipeline.Value.GetCartPricing(new GetCartPricingParameter(cart)
                    {
                        ForceRecalculation = true
                    });
                }

                // Only the newly built order takes website, bill-to and ship-to from the site
                // context; a cart from the provider keeps its own values.
                if (cartOrder == null)
                {
                    if (SiteContext.Current?.WebsiteDto != null)
                    {
                        customerOrder.Website = unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id);
                        customerOrder.WebsiteId = SiteContext.Current.WebsiteDto.Id;
                    }

                    if (SiteContext.Current?.BillTo != null)
                    {
                        customerOrder.Customer = SiteContext.Current.BillTo;
                        customerOrder.CustomerId = SiteContext.Current.BillTo.Id;
                        this.CustomerOrderUtilities.Value.SetBillTo(customerOrder, SiteContext.Current.BillTo);
                    }

                    if (SiteContext.Current?.ShipTo != null)
                    {
                        customerOrder.ShipTo = SiteContext.Current.ShipTo;
                        customerOrder.ShipToId = SiteContext.Current.ShipTo.Id;
                        this.CustomerOrderUtilities.Value.SetShipTo(customerOrder, SiteContext.Current.ShipTo);
                    }
                }
            }
            else
            {
                // The repository may return null for an unknown id; the check below handles that.
                cart = unitOfWork.GetRepository<CustomerOrder>().Get(parameter.CartId.Value);
            }

            // Only the by-id path can leave cart null, because the other path always assigns
            // either the provider cart or a new order.
            if (parameter.CartId.HasValue && cart == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Cart_CartNotFound);
            }

            // The order built above is replaced by the provider's cart, so the website and
            // customer values set on it are not carried over; only the currency is set again.
            if (parameter.CreateIfNotFound && cart.Id == Guid.Empty)
            {
                cart = cartOrderProvider.GetOrCreateCartOrder();
                var currentCurrency = SiteContext.Current?.CurrencyDto;
                if (currentCurrency != null)
                {
                    this.CustomerOrderUtilities.Value.SetCurrency(cart, currentCurrency.Id);
                }
            }

            // Orders whose customer number is "ABANDONED CART" skip the active check for both the
            // bill-to and the ship-to.
            if (cart.Customer != null && cart.Customer.CustomerNumber != "ABANDONED CART" && !cart.Customer.IsActive)
            {
                return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Customer_BillToNotFound);
            }

            if (cart.ShipTo != null && cart.ShipTo.CustomerNumber != "ABANDONED CART" && !cart.ShipTo.IsActive)
            {
                return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Customer_ShipToNotFound);
            }

            // If the access check has already written an error, such as a failed customer lookup,
            // that error is returned as is; otherwise a generic forbidden error is created.
            if (!this.CartAvailableToUser(parameter.CartId, cart, result))
            {
                if (result.ResultCode != ResultCode.Error)
                {
                    return this.CreateErrorServiceResult(result, SubCode.ForbiddenEntity, MessageProvider.Current.Forbidden);
                }

                return result;
            }

            result.Cart = cart;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Rules are tried in order, and the first one that matches grants access: no id given,
        /// matching user name, matching profile id, approver of the placing user, administrator
        /// rules for orders awaiting approval or submitted, and salesperson or sales manager on
        /// quotes and jobs. Anything else is denied. A cart reached without an id is always allowed
        /// because it is the session's own cart.
        /// </summary>
        protected virtual bool CartAvailableToUser(Guid? cartId, CustomerOrder customerOrder, GetCartResult result)
        {
            var currentUserProfile = SiteContext.Current?.UserProfile ?? SiteContext.Current?.RememberedUserProfile;

            if (!cartId.HasValue)
            {
                return true;
            }

            if (currentUserProfile == null)
            {
                return false;
            }

            // The user name match uses string.Equals, which is ordinal and case-sensitive.
            if (!customerOrder.PlacedByUserName.IsBlank() && customerOrder.PlacedByUserName.Equals(currentUserProfile.UserName))
            {
                return true;
            }

            // A cart with no placing profile id has no owner to compare against, so only a
            // user-name match above or the role checks below can grant access.
            if (customerOrder.PlacedByUserProfileId.HasValue && customerOrder.PlacedByUserProfileId.Equals(currentUserProfile.Id))
            {
                return true;
            }

            // The approver and role checks below require a signed-in user.
            if (SiteContext.Current?.UserProfile == null)
            {
                return false;
            }

            // The approver assigned to the user who placed the order may open it.
            if (customerOrder.PlacedByUserProfileId.HasValue && customerOrder.PlacedByUserProfile.ApproverUserProfileId.HasValue && customerOrder.PlacedByUserProfile.ApproverUserProfileId.Equals(currentUserProfile.Id))
            {
                return true;
            }

            // The status match ignores case. An administrator's access to such an order is decided
            // entirely inside this branch; other users go on to the salesperson checks.
            if (string.Equals(customerOrder.Status, "AwaitingApproval", StringComparison.OrdinalIgnoreCase) || string.Equals(customerOrder.Status, "Submitted", StringComparison.OrdinalIgnoreCase))
            {
                if (this.AuthenticationService.IsUserInRole(currentUserProfile.UserName, "Administrator"))
                {
                    // The administrator must be one of the bill-to customer's user profiles.
                    if (!customerOrder.Customer.UserProfiles.Any(up => up.Id.Equals(currentUserProfile.Id)))
                    {
                        return false;
                    }

                    // Page 1 with a page size of 1 is enough, because only TotalCount is read.
                    GetShipToCollectionResult getShipToCollectionResult = this.CustomerService.Value.GetShipToCollection(new GetShipToCollectionParameter
                    {
                        BillToId = customerOrder.Customer.Id,
                        AssignedOnly = true,
                        ExcludeBillTo = true,
                        ExcludeShowAll = true,
                        Page = 1,
                        PageSize = 1
                    });

                    if (getShipToCollectionResult.ResultCode != ResultCode.Success)
                    {
                        this.CreateErrorServiceResult(result, getShipToCollectionResult.SubCode, getShipToCollectionResult.Message);
                        return false;
                    }

                    // With no assigned ship-tos, the administrator is not limited by ship-to, so
                    // access is granted.
                    if (getShipToCollectionResult.TotalCount == 0)
                    {
                        return true;
                    }

                    // Otherwise the cart's ship-to must be one the administrator can retrieve for
                    // this bill-to.
                    GetShipToResult getShipToResult = this.CustomerService.Value.GetShipTo(new GetShipToParameter
                    {
                        BillToId = customerOrder.Customer.Id,
                        ShipToId = customerOrder.ShipTo.Id
                    });

                    if (getShipToResult.ResultCode != ResultCode.Success)
                    {
                        // A not-found ship-to simply denies access; any other failure is also
                        // copied onto the result so the caller reports it.
                        if (getShipToResult.SubCode != SubCode.EntityNotFound)
                        {
                            this.CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
                        }

                        return false;
                    }

                    return true;
                }
            }

            // The type match is case-sensitive, and only "Quote" or "Job" orders qualify. The
            // null-conditional means an order with no salesperson never matches.
            if ((string.Equals(customerOrder.Type, "Quote") || string.Equals(customerOrder.Type, "Job")) && customerOrder.Salesperson?.UserProfileId == currentUserProfile.Id)
            {
                return true;
            }

            if ((string.Equals(customerOrder.Type, "Quote") || string.Equals(customerOrder.Type, "Job")) && customerOrder.Salesperson?.SalesManager?.UserProfileId == currentUserProfile.Id)
            {
                return true;
            }

            // No rule matched, so access is denied.
            return false;
        }
    }
}
