/*
 * Fills a GetCartResult from the current cart and site context as one step in the GetCart handler
 * chain, then passes the result to the next handler. Execute first loads user data, which is where
 * CanRequisition is set, and then optionally fetches bill-to and ship-to details. It then works
 * out the checkout, modify, save and quote flags from settings, order status and user roles.
 * Shipping and tax pricing go through the pricing pipeline, and each can clear CanCheckOut before
 * the order totals are read. A request for modification on a cart that cannot be modified ends the
 * chain with an error result.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Handlers.Helpers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetCartCreateResultHandler")]
    public class GetCartCreateResultHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        public GetCartCreateResultHandler(
            Lazy<ICustomerOrderUtilities> customerOrderUtilities,
            Lazy<ICustomerService> customerService,
            Lazy<ICartHelper> cartHelper,
            IOrderLineUtilities orderLineUtilities,
            IAuthenticationService authenticationService,
            CartSettings cartSettings,
            BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings,
            CustomerDefaultsSettings customerDefaultsSettings,
            RfqSettings rfqSettings,
            CheckoutSettings checkoutSettings,
            PaymentSettings paymentSettings,
            RequisitionsSettings requisitionsSettings,
            Lazy<ITranslationLocalizer> translationLocalizer,
            IPricingPipeline pricingPipeline,
            PricingSettings pricingSettings)
        {
            this.TranslationLocalizer = translationLocalizer;
            this.PricingPipeline = pricingPipeline;
            this.PricingSettings = pricingSettings;
            this.CartHelper = cartHelper;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.CustomerService = customerService;
            this.AuthenticationService = authenticationService;
            this.CartSettings = cartSettings;
            this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.CustomerDefaultsSettings = customerDefaultsSettings;
            this.RfqSettings = rfqSettings;
            this.CheckoutSettings = checkoutSettings;
            this.PaymentSettings = paymentSettings;
            this.RequisitionsSettings = requisitionsSettings;
        }

        protected readonly IAuthenticationService AuthenticationService;
        protected readonly Lazy<ICustomerService> CustomerService;
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly Lazy<ICartHelper> CartHelper;

        protected readonly CartSettings CartSettings;
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;
        protected readonly CustomerDefaultsSettings CustomerDefaultsSettings;
        protected readonly RfqSettings RfqSettings;
        protected readonly CheckoutSettings CheckoutSettings;
        protected readonly PaymentSettings PaymentSettings;
        protected readonly RequisitionsSettings RequisitionsSettings;

        protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly PricingSettings PricingSettings;

        /// <summary>
        /// ShowCostCode, ShowPoNumber and ShowCreditCard are set here, and the cost-code handler
        /// (850) and payment-options handler (1550) read them, so this handler must run before
        /// both.
        /// </summary>
        public override int Order => 550;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // Falls back to the remembered profile. PopulateUserData uses only UserProfile, so a
            // remembered-only user counts as unauthenticated there but can still count as a
            // requisitioner below.
            var userprofile = SiteContext.Current?.UserProfile ?? SiteContext.Current?.RememberedUserProfile;
            // This must come before the CanCheckOut test below, because that test reads the
            // CanRequisition value this call sets.
            this.PopulateUserData(unitOfWork, result);

            var billTo = SiteContext.Current.BillTo;
            var shipTo = SiteContext.Current.ShipTo;
            var customerOrder = result.Cart;

            if (billTo != null && customerOrder.CustomerId != Guid.Empty)
            {
                // BillToId stays null when the cart belongs to the context bill-to and carries the
                // cart's own customer id otherwise. For example, if the cart's CustomerId is A and
                // the context bill-to's Id is B, then BillToId is A.
                result.GetBillToResult = this.CustomerService.Value.GetBillTo(new GetBillToParameter
                {
                    BillToId = customerOrder.CustomerId != billTo.Id ? (Guid?)customerOrder.CustomerId : null,
                    GetShipTos = parameter.GetShipTos,
                    GetValidation = parameter.GetValidation,
                    GetCountry = true,
                    GetState = true
                });

                // Ship-to details are fetched only inside the bill-to branch, and the same rule
                // applies: a null id means the context value, and a differing id is passed
                // explicitly.
                if (shipTo != null && customerOrder.ShipToId != Guid.Empty)
                {
                    result.GetShipToResult = this.CustomerService.Value.GetShipTo(new GetShipToParameter
                    {
                        BillToId = customerOrder.CustomerId != billTo.Id ? (Guid?)customerOrder.CustomerId : null,
                        ShipToId = customerOrder.ShipToId != shipTo.Id ? (Guid?)customerOrder.ShipToId : null,
                        GetValidation = parameter.GetValidation,
                        GetCountry = true,
                        GetState = true
                    });
                }
            }

            result.MicroSite = SiteContext.Current.Microsite;

            result.CanCheckOut = true;
            result.LineCount = this.CustomerOrderUtilities.Value.GetLineCount(result.Cart);
            result.TotalQtyOrdered = this.CustomerOrderUtilities.Value.GetTotalItemsOrdered(result.Cart);
            // Checkout is blocked when pricing is stale, when the user may requisition, or when
            // the order has more lines than GetLineCount counted and line results were not
            // requested.
            if (!this.IsPricingCurrent(customerOrder.LastPricingOn) || result.CanRequisition || (customerOrder.OrderLines.Count > result.LineCount && !parameter.GetCartLineResults))
            {
                result.CanCheckOut = false;
            }

            // Chooses what the mini cart counts. For example, with 3 lines and 7 items in total it
            // shows 3 under Lines mode and 7 otherwise.
            result.TotalCountDisplay = this.CartSettings.TotalCountDisplay == MiniCartDisplayType.Lines ? result.LineCount : result.TotalQtyOrdered;
            result.DisplayContinueShoppingLink = true;
            // Nine statuses allow modification. Any other status, including a null one, leaves
            // CanModifyOrder false, and that also disables PopulateAddresses and
            // CheckCanModifyCart.
            result.CanModifyOrder = customerOrder.Status == "Cart"
                                 || customerOrder.Status == "Saved"
                                 || customerOrder.Status == "AwaitingApproval"
                                 || customerOrder.Status == "QuoteProposed"
                                 || customerOrder.Status == "QuoteRejected"
                                 || customerOrder.Status == "QuoteRequested"
                                 || customerOrder.Status == "QuoteCreated"
                                 || customerOrder.Status == "PunchOut"
                                 || customerOrder.Status == "PunchOutOrderRequest";

            // i.e. User is "Requisitioner"
            bool isRequisitioner = userprofile != null
                                && AuthenticationService.IsUserInRole(userprofile.UserName, "Requisitioner");
            // Because Status must equal "Cart", only cart-status orders can be saved.
            // Requisitioners and disabled saved orders also rule saving out.
            result.CanSaveOrder = this.CartSettings.SavedOrdersEnabled
                                  && customerOrder.Status != "AwaitingApproval"
                                  && customerOrder.Status == "Cart"
                                  && !isRequisitioner;
            result.CanEditCostCode = this.BudgetsAndOrderApprovalSettings.AllowCostCodeEdit;
            string salesmanId = this.CustomerDefaultsSettings.Salesman;
            // The default salesman key from settings picks the salesperson. Requesting a quote
            // needs one that exists and is linked to a user profile.
            var salesperson = unitOfWork.GetRepository<Salesperson>().GetByNaturalKey(salesmanId);
            result.CanRequestQuote = this.RfqSettings.Enabled
                                     && salesperson != null
                                     && salesperson.UserProfileId.HasValue
                                     && !isRequisitioner;

            result.ShowCostCode = billTo != null && this.BudgetsAndOrderApprovalSettings.ShowCostCode;
            result.ShowPoNumber = this.CheckoutSettings.AllowPONumbers;
            result.ShowPayPal = this.PaymentSettings.ShowPayPal;
            result.ShowCreditCard = this.CheckoutSettings.AllowCreditCardPaymentMethod;
            result.ShowTaxAndShipping = this.CartSettings.ShowTaxAndShipping;
            result.ShowLineNotes = this.CartSettings.ShowOrderLineNotes;
            result.ShowNewsletterSignup = this.CheckoutSettings.ShowNewsletterSignup;
            result.RequiresPoNumber = this.CheckoutSettings.PONumberRequired;

            CopyCustomPropertiesToResult(customerOrder, result);

            // The && short-circuits, so when CanCheckOut is already false PopulateShipping is
            // never called and shipping is not priced.
            result.CanCheckOut = result.CanCheckOut && PopulateShipping(parameter, customerOrder, result);
            // Tax runs whatever the checkout flag is, and it can still clear CanCheckOut.
            PopulateTaxes(parameter, customerOrder, result);

            // The totals are read only after the shipping and tax pricing calls, so any changes
            // those calls make to the order are included.
            result.OrderSubTotal = this.CustomerOrderUtilities.Value.GetOrderSubTotal(customerOrder);
            result.OrderSubTotalWithOutProductDiscounts = this.CustomerOrderUtilities.Value.GetOrderSubTotalWithOutProductDiscounts(customerOrder);
            result.OrderGrandTotal = customerOrder.OrderTotal;
            result.ShippingAndHandling = this.CustomerOrderUtilities.Value.GetShippingAndHandling(customerOrder);
            result.TotalTax = this.CustomerOrderUtilities.Value.GetTotalTax(customerOrder);
            // Uses the order's currency symbol when the order has a currency, and the site context
            // currency otherwise.
            result.CurrencySymbol = customerOrder.Currency != null ? customerOrder.Currency.CurrencySymbol : SiteContext.Current.CurrencyDto.CurrencySymbol;
            result.RequestedDeliveryDate = customerOrder.RequestedDeliveryDate;

            // This returns without calling NextHandler, so later handlers do not run for a
            // modification request on a cart that cannot be modified.
            if (parameter.ForModification && !this.CheckCanModifyCart(result))
            {
                return this.CreateErrorServiceResult(result, SubCode.CartCantBeModified, MessageProvider.Current.Cart_CartCantBeModified);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns true only if the cart was priced within the last MinutesBeforeRecalculation
        /// minutes. A cart that has never been priced always counts as stale.
        /// </summary>
        protected virtual bool IsPricingCurrent(DateTimeOffset? cartLastPricingOn)
        {
            if (!cartLastPricingOn.HasValue)
            {
                return false;
            }

            // With a setting of 30, the cutoff is now minus 30 minutes. Pricing 15 minutes ago is
            // later than the cutoff, so it is current. Pricing 45 minutes ago, or exactly 30
            // minutes ago because the comparison is strict, counts as stale.
            return DateTimeProvider.Current.Now.AddMinutes(-1 * this.CartSettings.MinutesBeforeRecalculation) < cartLastPricingOn.Value;
        }

        /// <summary>
        /// Returns whether shipping allows checkout. True means it does not block, including when
        /// shipping was skipped.
        /// </summary>
        protected virtual bool PopulateShipping(GetCartParameter getCartParameter, CustomerOrder customerOrder, GetCartResult result)
        {
            // All() is true for an empty line list, so a cart with no lines, or with no active
            // lines, skips shipping and does not block checkout.
            if (!getCartParameter.CalculateShipping || customerOrder.OrderLines.All(ol => !this.OrderLineUtilities.GetIsActive(ol)))
            {
                return true;
            }

            // Asks the pipeline for shipping only, and the order lines are not recalculated.
            var getCartPricingResult = this.PricingPipeline.GetCartPricing(new GetCartPricingParameter(customerOrder)
            {
                CalculateShipping = true,
                CalculateOrderLines = false
            });

            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                this.CopyMessages(getCartPricingResult, result);
                // After the messages are copied, a failure with sub-code 16000 still allows
                // checkout. Any other failing sub-code returns false, and the caller then clears
                // CanCheckOut.
                return (int)getCartPricingResult.SubCode == 16000;
            }

            return true;
        }

        /// <summary>
        /// Taxes run only on request. Pricing messages are copied for any non-success code; codes
        /// other than warnings also block checkout.
        /// </summary>
        protected virtual void PopulateTaxes(GetCartParameter getCartParameter, CustomerOrder customerOrder, GetCartResult result)
        {
            if (!getCartParameter.CalculateTax)
            {
                return;
            }

            // The bill-to and ship-to are set on the order before tax pricing, so tax is computed
            // against them.
            this.PopulateAddresses(getCartParameter, result, customerOrder);

            var getCartPricingResult = this.PricingPipeline.GetCartPricing(new GetCartPricingParameter(customerOrder)
            {
                CalculateTaxes = true,
                CalculateOrderLines = false
            });

            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                this.CopyMessages(getCartPricingResult, result);
                if (getCartPricingResult.ResultCode != ResultCode.Warning)
                {
                    result.CanCheckOut = false;
                }
            }
        }

        protected virtual void PopulateAddresses(GetCartParameter getCartParameter, GetCartResult getCartResult, CustomerOrder customerOrder)
        {
            // An order in a status that cannot be modified keeps its stored addresses untouched.
            if (!getCartResult.CanModifyOrder)
            {
                return;
            }

            // TermsCode is saved and then restored after SetBillTo and SetShipTo, so any change
            // those calls make to it does not persist.
            var termsCode = customerOrder.TermsCode;
            this.CustomerOrderUtilities.Value.SetBillTo(customerOrder, customerOrder.Customer);
            this.CustomerOrderUtilities.Value.SetShipTo(customerOrder, customerOrder.ShipTo);
            customerOrder.TermsCode = termsCode;
        }

        protected virtual void PopulateUserData(IUnitOfWork unitOfWork, GetCartResult result)
        {
            // Only the signed-in profile is used here, not the remembered one.
            var userProfile = SiteContext.Current?.UserProfile;
            var userLabel = string.Empty;

            result.IsAuthenticated = userProfile != null;
            // Anonymous users get an empty label and are marked as not subscribed. UserRoles,
            // CanRequisition and IsSalesperson are left unchanged.
            if (!result.IsAuthenticated)
            {
                result.IsSubscribed = false;
                result.UserLabel = userLabel;
                return;
            }

            if (userProfile.IsGuest)
            {
                userLabel = this.TranslationLocalizer.Value.TranslateLabel("guest");
            }
            else
            {
                // Builds "First Last" and falls back to UserName when that result is blank.
                userLabel = userProfile.FirstName + " " + userProfile.LastName;
                if (userLabel.IsBlank())
                {
                    userLabel = userProfile.UserName;
                }

                var userRoles = this.AuthenticationService.GetRolesForUser(userProfile.UserName);
                // When roles are null, UserRoles and CanRequisition keep their incoming values.
                if (userRoles != null)
                {
                    // Role names are joined with ", ", for example "Buyer, Requisitioner".
                    // CanRequisition also needs requisitions to be enabled in settings.
                    result.UserRoles = string.Join(", ", userRoles.Select(n => n.RoleName).ToArray());
                    result.CanRequisition = userRoles.Any(m => m.RoleName == "Requisitioner") && this.RequisitionsSettings.Enabled;
                }

                // The subscription lookup is only done for non-guests. Guests keep whatever
                // IsSubscribed value the result already held.
                result.IsSubscribed = unitOfWork.GetTypedRepository<IEmailSubscriberRepository>().IsSubscribed(userProfile.Email);
            }

            result.UserLabel = userLabel;
            // This runs for guests and registered users alike. A user is a salesperson when a
            // salesperson record is linked to the profile id.
            result.IsSalesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfile.Id) != null;
        }

        /// <summary>
        /// True only when both the continue-shopping link and order modification are allowed.
        /// Execute sets the link to true, so in this handler the outcome is decided by
        /// CanModifyOrder.
        /// </summary>
        protected virtual bool CheckCanModifyCart(GetCartResult getCartResult)
        {
            if (!getCartResult.DisplayContinueShoppingLink || !getCartResult.CanModifyOrder)
            {
                return false;
            }

            return true;
        }
    }
}
