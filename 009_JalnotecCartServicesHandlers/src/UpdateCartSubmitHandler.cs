/*
 * Final handler for status changes in the update-cart chain. A "Submitted" request runs
 * SubmitCart, and a PayPal "PaypalSetup" request starts a PayPal Express transaction and returns
 * its payment URL. SubmitCart checks the signed-in user, the lines, the PO number, shipping
 * restrictions and the ship method. It then either files a quote request or moves an order from an
 * allowed status to Submitted. In the second case it reprices proposed quotes, moves
 * quote-required lines back to the cart and saves. SetCustomerOrderNumber and SetCustomerOrderInfo
 * are shared by the submit and PayPal paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.Shipping;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PaymentGateway.PaypalExpress;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSubmitHandler")]
    public class UpdateCartSubmitHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<ICartOrderProviderFactory> CartOrderProviderFactory;
        protected readonly Lazy<IPromotionEngine> PromotionEngine;
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;
        protected readonly ShippingGeneralSettings ShippingGeneralSettings;
        protected readonly RfqSettings RfqSettings;
        protected readonly PaymentSettings PaymentSettings;
        protected readonly PayPalSettings PayPalSettings;
        protected readonly SecuritySettings SecuritySettings;

        public UpdateCartSubmitHandler(
            Lazy<IPromotionEngine> promotionEngine,
            Lazy<IProductUtilities> productUtilities,
            Lazy<ICartOrderProviderFactory> cartOrderProviderFactory,
            IOrderLineUtilities orderLineUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            ShippingGeneralSettings shippingGeneralSettings,
            RfqSettings rfqSettings,
            PaymentSettings paymentSettings,
            PayPalSettings payPalSettings,
            SecuritySettings securitySettings,
            IPricingPipeline pricingPipeline,
            CartSettings cartSettings)
        {
            this.PromotionEngine = promotionEngine;
            this.ProductUtilities = productUtilities;
            this.CartOrderProviderFactory = cartOrderProviderFactory;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.ShippingGeneralSettings = shippingGeneralSettings;
            this.RfqSettings = rfqSettings;
            this.PaymentSettings = paymentSettings;
            this.PayPalSettings = payPalSettings;
            this.SecuritySettings = securitySettings;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order
        {
            get
            {
                return 1100;
            }
        }

        /// <summary>
        /// Any other status is passed through unchanged and only reaches the next handler if the
        /// incoming result is a success.
        /// </summary>
        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                result = this.SubmitCart(unitOfWork, parameter, result);
            }
            else if (parameter.IsPayPal && parameter.Status.EqualsIgnoreCase("PaypalSetup"))
            {
                result = this.SetupPaypalPayment(unitOfWork, parameter, result);
            }

            // Any non-success result stops the chain here, including failures reported by earlier
            // handlers; so does a quote request, which is saved as a quote and not submitted as an
            // order.
            if (result.ResultCode != ResultCode.Success || (parameter.Status.EqualsIgnoreCase("Submitted") && result.GetCartResult.Cart.Status.EqualsIgnoreCase("QuoteRequested")))
            {
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that fails returns its error without
        /// changing the order. The user-profile check comes first because SetCustomerOrderInfo
        /// later reads the profile's user name.
        /// </summary>
        protected virtual UpdateCartResult SubmitCart(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (SiteContext.Current.UserProfile == null)
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.ReviewAndPaySignInTimedOut, MessageProvider.Current.ReviewAndPay_SignIn_TimedOut);
            }

            var customerOrder = result.GetCartResult.Cart;
            if (!customerOrder.OrderLines.Any())
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.CartNoOrderLines, MessageProvider.Current.Cart_NoOrderLines);
            }

            // A PO number is demanded only when it is both required and shown, the order's PO is
            // blank, and the payment is not through PayPal.
            if (result.GetCartResult.RequiresPoNumber && result.GetCartResult.ShowPoNumber && customerOrder.CustomerPO.IsBlank() && !parameter.IsPayPal)
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.ReviewAndPayPoNumberRequired, MessageProvider.Current.ReviewAndPay_PONumber_Required);
            }

            // Each line's product is checked against the ship-to state. A single restricted
            // product blocks the whole submit.
            if (customerOrder.OrderLines.Any(ol => this.ProductUtilities.Value.HasShippingRestriction(ol.Product, customerOrder.ShipTo.State)))
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.ProductShippingRestricted, "Cart has one or more products with shipping restriction");
            }

            // A missing ship method is allowed only when the AllowEmptyShipping setting is on.
            if (!this.ShippingGeneralSettings.AllowEmptyShipping && customerOrder.ShipVia == null)
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.CartInvalidShippingSelection, MessageProvider.Current.Checkout_Invalid_Shipping_Selection);
            }

            // A quote request is numbered and stamped, then marked as type "Quote" and saved; one
            // already marked "Quote" is rejected, so the same request cannot be sent twice.
            if (customerOrder.Status.EqualsIgnoreCase("QuoteRequested"))
            {
                if (customerOrder.Type == "Quote")
                {
                    return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.CartAlreadySubmitted, "This Quote has already been Requested and can not be requested again");
                }

                this.SetCustomerOrderNumber(unitOfWork, customerOrder);
                this.SetCustomerOrderInfo(unitOfWork, customerOrder);
                customerOrder.Type = "Quote";
                unitOfWork.Save();
                return result;
            }

            // Only these six statuses can be submitted, compared as exact case-sensitive strings.
            // An order already "Submitted", for example, is rejected as already submitted.
            if (customerOrder.Status != "Cart"
                && customerOrder.Status != "QuoteProposed"
                && customerOrder.Status != "Saved"
                && customerOrder.Status != "PunchOut"
                && customerOrder.Status != "PunchOutOrderRequest"
                && customerOrder.Status != "AwaitingApproval")
            {
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.CartAlreadySubmitted, "This Order has already been Submitted and can not be submitted again");
            }

            if (customerOrder.Status.EqualsIgnoreCase("QuoteProposed"))
            {
                // Proposed quotes are repriced line by line without recalculating the order total.
                var getCartPricingParameter = new GetCartPricingParameter(customerOrder)
                {
                    CalculateOrderLines = true,
                    CalculateOrderTotal = false
                };
                this.PricingPipeline.GetCartPricing(getCartPricingParameter);

                // A missing expiration is set to one minute before midnight that ends the last
                // day. For example, submitted at 10:15 on day D with QuoteExpireDays of 30, it
                // becomes the start of day D+31 minus one minute, which is 23:59 on day D+30.
                if (!customerOrder.QuoteExpirationDate.HasValue)
                {
                    int quoteExpireDays = this.RfqSettings.QuoteExpireDays;
                    customerOrder.QuoteExpirationDate = DateTimeProvider.Current.Now.Date.AddDays(quoteExpireDays + 1).AddMinutes(-1);
                }

                this.PromotionEngine.Value.ClearPromotions(customerOrder);
            }

            this.SetCustomerOrderNumber(unitOfWork, customerOrder);
            this.SetCustomerOrderInfo(unitOfWork, customerOrder);
            // The status is set after numbering and stamping, so the quote-required step below
            // sees an order that is already Submitted.
            this.SetCustomerOrderStatus(customerOrder);

            // Jobs and quotes keep their quote-required lines. Any other order moves every
            // quote-required line out to the shopper's cart before it is saved.
            if (customerOrder.Type != "Job" && customerOrder.Type != "Quote" && customerOrder.OrderLines.Count(line => this.ProductUtilities.Value.IsQuoteRequired(line.Product)) > 0)
            {
                this.MoveListOfItemsBackToCart(customerOrder, customerOrder.OrderLines.Where(line => this.ProductUtilities.Value.IsQuoteRequired(line.Product)).ToList());
            }

            // A save error is logged and rethrown, so the chain does not continue.
            try
            {
                unitOfWork.Save();
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error(ex.Message, ex, "UpdateCartSubmitHandler");
                throw;
            }

            return result;
        }

        protected virtual UpdateCartResult SetupPaypalPayment(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var paymentGateway = DependencyLocator.Current.GetInstance(typeof(IPaymentGateway), "PaypalExpress") as PaymentGatewayPaypalExpress;
            if (paymentGateway == null)
            {
                return result;
            }

            var customerOrder = result.GetCartResult.Cart;
            this.SetCustomerOrderNumber(unitOfWork, customerOrder);

            TransactionType transactionType = this.PaymentSettings.SubmitSaleTransaction ? TransactionType.AuthorizeAndCapture : TransactionType.AuthorizeOnly;
            var scheme = this.SecuritySettings.HttpsMode == Jalnotec.Core.SystemSetting.Groups.SystemSettings.HttpsMode.Never ? "http://" : "https://";
            SubmitTransactionResult transactionResult = paymentGateway.SetUpTransaction(transactionType, customerOrder, scheme + parameter.PaypalRedirectUrl);
            if (!transactionResult.Success)
            {
                // On failure, the gateway's response messages are joined, one per line, into the
                // error message.
                return this.CreateErrorServiceResult<UpdateCartResult>(result, SubCode.PaymentTransactionFailed, string.Join(Environment.NewLine, transactionResult.ResponseMessages));
            }

            var paypalUrl = this.PayPalSettings.Live ? this.PayPalSettings.LiveUrl : this.PayPalSettings.SandboxUrl;
            if (!paypalUrl.StartsWith("https://"))
            {
                paypalUrl = "https://" + paypalUrl;
            }

            // The express-checkout URL ends with the gateway's token, and the same token is also
            // kept separately in PayPalToken.
            result.GetCartResult.PaymentOptions = new PaymentOptionsDto
            {
                PayPalPaymentUrl = paypalUrl + "/cgi-bin/webscr?cmd=_express-checkout&token=" + transactionResult.ResponseToken,
                PayPalToken = transactionResult.ResponseToken
            };

            return result;
        }

        /// <summary>
        /// Gets or creates the current cart order and moves each given line from the submitted
        /// order into it. SubmitCart passes a separate list built with ToList, so removing lines
        /// from the order does not disturb this loop.
        /// </summary>
        protected virtual void MoveListOfItemsBackToCart(CustomerOrder customerOrder, IList<OrderLine> cartLines)
        {
            var cartOrder = this.CartOrderProviderFactory.Value.GetCartOrderProvider().GetOrCreateCartOrder();
            foreach (var cartLine in cartLines)
            {
                this.CustomerOrderUtilities.RemoveOrderLine(customerOrder, cartLine);
                this.CustomerOrderUtilities.AddOrderLine(cartOrder, cartLine);
            }
        }

        /// <summary>
        /// A new number is drawn from the repository only while OrderNumber still holds a GUID. An
        /// order numbered during PayPal setup keeps that number when it is later submitted.
        /// </summary>
        protected virtual void SetCustomerOrderNumber(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            if (customerOrder.OrderNumber.IsGuid())
            {
                var orderNumberPrefix = SiteContext.Current.WebsiteDto.OrderNumberPrefix;
                var orderNumberFormat = SiteContext.Current.WebsiteDto.OrderNumberFormat;
                var nextOrderNumber = unitOfWork.GetTypedRepository<ICustomerOrderRepository>().GetNextOrderNumber(orderNumberPrefix, orderNumberFormat);
                customerOrder.OrderNumber = nextOrderNumber;
            }
        }

        /// <summary>
        /// The placed-by user is filled in only when it is empty. The order date is always reset to
        /// now, and the requested ship date defaults to that order date. The site's currency is
        /// applied only when the order has none and the site context provides one.
        /// </summary>
        protected virtual void SetCustomerOrderInfo(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            if (customerOrder.PlacedByUserProfile == null)
            {
                customerOrder.PlacedByUserProfile = SiteContext.Current.UserProfile;
                customerOrder.PlacedByUserName = SiteContext.Current.UserProfile.UserName;
            }

            customerOrder.OrderDate = DateTimeProvider.Current.Now;

            if (!customerOrder.RequestedShipDate.HasValue)
            {
                customerOrder.RequestedShipDate = customerOrder.OrderDate;
            }

            if (!customerOrder.CurrencyId.HasValue && SiteContext.Current.CurrencyDto != null)
            {
                this.CustomerOrderUtilities.SetCurrency(customerOrder, SiteContext.Current.CurrencyDto.Id);
            }
        }

        /// <summary>
        /// Virtual, so a derived handler can choose a different submitted status.
        /// </summary>
        protected virtual void SetCustomerOrderStatus(CustomerOrder customerOrder)
        {
            customerOrder.Status = "Submitted";
        }
    }
}
