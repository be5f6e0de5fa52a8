/*
 * Connects the commerce platform's payment gateway contract to Adyen, for both direct card
 * transactions and the hosted drop-in checkout. SubmitTransaction turns a transaction parameter
 * into an authorise, payment or modification request through IAdyenClient and maps the reply back
 * into a SubmitTransactionResult. When the drop-in iframe is configured, AddPaymentAuthentication
 * first opens a checkout session over HTTP. VerifyPaymentAuthenticationCallback later receives the
 * signed webhook and submits the matching cart, using a per-order lock so that repeated
 * notifications for one order run one at a time. Stored payment profiles are read and disabled
 * through the recurring API, and only when the vault setting is on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Common;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Carts;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.PaymentGateway.Adyen.Service;
using Jalnotec.PaymentGateway.Adyen.Service.Models;
using Jalnotec.PaymentGateway.Adyen.Service.Models.Enum;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.PaymentGateway.Adyen
{
    [DependencyName("Adyen")]
    public class PaymentGatewayAdyen : PaymentGatewayBase
    {
        #region Fields

        /// <summary>
        /// Used only for the drop-in session request body: property names go out in camelCase and
        /// null properties are left out of the JSON.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>
        /// Reference-counted lock object for one web order number; its Counter says how many
        /// webhook calls currently hold or wait for it.
        /// </summary>
        private class OrderLock
        {
            /// <summary>
            /// Changed only while OrderLocks itself is locked, so the entry is removed exactly when
            /// the last user releases it.
            /// </summary>
            public int Counter { get; set; }
        }

        /// <summary>
        /// Static, so it is shared by every gateway instance in the process; keyed by web order
        /// number, and holds an entry only while a webhook for that order is in progress.
        /// </summary>
        private static readonly ConcurrentDictionary<string, OrderLock> OrderLocks =
            new ConcurrentDictionary<string, OrderLock>();

        private readonly ITokenExUtilities tokenExUtilities;

        /// <summary>
        /// Supplies the merchant account, API key, HMAC key and mode flags. SubmitTransaction can
        /// switch it to another website before any request is built.
        /// </summary>
        private readonly AdyenSettings adyenSettings;
        private readonly IAdyenClient adyenClient;

        private readonly HttpClientProvider httpClientProvider;
        private readonly IHttpContextAccessor httpContextAccessor;

        private readonly ICartOrderProviderFactory cartOrderProviderFactory;
        private readonly ICartService cartService;
        private readonly IAuthenticationService authenticationService;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        private readonly IEmailService emailService;

        private readonly EmailsSettings emailsSettings;
        private readonly PaymentSettings paymentSettings;
        #endregion

        #region Constructors

        public PaymentGatewayAdyen(
            ITokenExUtilities tokenExUtilities,
            AdyenSettings adyenSettings,
            IAdyenClient adyenClient,
            HttpClientProvider httpClientProvider,
            IHttpContextAccessor httpContextAccessor,
            ICartOrderProviderFactory cartOrderProviderFactory,
            ICartService cartService,
            IAuthenticationService authenticationService,
            IUnitOfWorkFactory unitOfWorkFactory,
            IEmailService emailService,
            EmailsSettings emailsSettings,
            PaymentSettings paymentSettings)
        {
            this.httpClientProvider = httpClientProvider;
            this.tokenExUtilities = tokenExUtilities;
            this.adyenSettings = adyenSettings;
            this.adyenClient = adyenClient;
            this.httpContextAccessor = httpContextAccessor;
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.cartService = cartService;
            this.authenticationService = authenticationService;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.emailService = emailService;
            this.emailsSettings = emailsSettings;
            this.paymentSettings = paymentSettings;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// When off, no recurring contract is requested, no payment method is stored, and stored
        /// profile ids are ignored in every request and result built here.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles => adyenSettings.UsePaymentVault;

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // With the drop-in iframe, payment was already taken in the browser. The webhook
            // handler in this class puts the PSP reference into the card's SecurityCode, so here
            // it becomes the response number and token.
            if (paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Adyen &&
                (parameter.TransactionType == TransactionType.Authorization ||
                 parameter.TransactionType == TransactionType.Sale))
            {
                // Transaction already authorized through Drop-in component, so just return success.
                return GetSubmitTransactionResult(true, parameter.CreditCard?.SecurityCode);
            }

            // Must run before any request is built, because the request builders read
            // MerchantAccountNumber from adyenSettings.
            if (parameter.WebsiteId != null)
            {
                adyenSettings.OverrideCurrentWebsite(parameter.WebsiteId.Value);
                adyenClient.OverrideWebsiteSettings(parameter.WebsiteId.Value);
            }

            SubmitTransactionResult result;
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                    var authoriseRequest = CreateAuthoriseRequest(parameter);
                    var authoriseResult = adyenClient.Authorize(authoriseRequest, parameter.TransactionType);

                    // Success only when the result code is Authorised; any other code gives a
                    // failed result carrying the refusal reason as a response message.
                    result = GetSubmitTransactionResult(
                        authoriseResult.AuthResultCode == AuthResultCodeEnum.Authorised,
                        authoriseResult.PspReference, authoriseResult.RefusalReason,
                        GetPaymentProfileId(authoriseResult.AdditionalData));

                    // The profile id is always the customer number, even though the request's
                    // ShopperReference prefers the ERP number.
                    result.GatewayProfileId = parameter.CustomerNumber;

                    break;
                case TransactionType.Sale:
                    var paymentRequest = CreatePaymentRequest(parameter);
                    var paymentResponse = adyenClient.Sale(paymentRequest, parameter.TransactionType);

                    result = GetSubmitTransactionResult(
                        paymentResponse.ResultCode == PaymentResponse.ResultCodeEnum.Authorised,
                        paymentResponse.PspReference, paymentResponse.RefusalReason,
                        GetPaymentProfileId(paymentResponse.AdditionalData));

                    result.GatewayProfileId = parameter.CustomerNumber;

                    break;
                // Capture and Credit send an amount but Void does not. The original PSP reference
                // comes from OriginalRequestToken, which holds the ResponseToken of the earlier
                // authorisation.
                case TransactionType.Capture:
                case TransactionType.Void:
                case TransactionType.Credit:
                    var modificationRequest = CreateModificationRequest(parameter);
                    var modificationResult = adyenClient.ModifyTransaction(modificationRequest, parameter.TransactionType);

                    // Success here depends only on the client call returning; the reference is the
                    // modification's own PSP reference.
                    result = GetSubmitTransactionResult(true, modificationResult.PspReference);

                    break;
                default:
                    throw new ArgumentException(
                        $"{parameter.TransactionType} transaction type is not supported.");
            }

            // tokenize the card value, if available
            tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);

            return result;
        }

        /// <summary>
        /// Gives the recurring detail reference the gateway returned for a stored card. It gives
        /// null when the vault is off, there is no additional data, or the key is absent.
        /// </summary>
        private string GetPaymentProfileId(Dictionary<string, string> additionalData)
        {

            if (!SupportsStoredPaymentProfiles ||
                additionalData == null ||
                !additionalData.ContainsKey("recurring.recurringDetailReference"))
            {
                return default;
            }

            return additionalData["recurring.recurringDetailReference"];

        }

        /// <summary>
        /// Builds an authorise request. A new card is sent as Ecommerce with TokenEx-resolved
        /// number and CVC; a stored profile is sent as ContAuth with only the recurring detail
        /// reference.
        /// </summary>
        private AuthoriseRequest CreateAuthoriseRequest(SubmitTransactionParameter parameter)
        {
            // Amount is in minor units, so 49.99 USD is sent as 4999. The shopper reference falls
            // back to the customer number when the ERP number is empty.
            var request = new AuthoriseRequest
            {
                Amount = new Amount
                {
                    Currency = parameter.CurrencyCode,
                    Value = ToMinorUnits(parameter.Amount, parameter.CurrencyCode)
                },
                BillingAddress = GetAddress(parameter.BillToAddress),
                DeliveryAddress = GetAddress(parameter.ShipToAddress),
                MerchantAccount = adyenSettings.MerchantAccountNumber,
                ShopperReference =
                    parameter.ErpNumber.IsNullOrEmpty() ? parameter.CustomerNumber : parameter.ErpNumber,
                TelephoneNumber = parameter.BillToAddress.Phone,
                ShopperEmail = parameter.BillToAddress.Email,
                Reference = parameter.ReferenceNumber,
                Recurring = SupportsStoredPaymentProfiles
                    ? new Recurring { Contract = Contract.Recurring }
                    : null
            };

            // A stored profile is used only when the vault is on and a profile id is supplied;
            // otherwise full card data is required and CreditCard must not be null.
            if (!SupportsStoredPaymentProfiles ||
                parameter.PaymentProfileId.IsNullOrEmpty())
            {
                request.ShopperInteraction = PaymentRequest.ShopperInteractionEnum.Ecommerce;
                // Expiry month is zero-padded to two digits, so 3 becomes "03". With BypassCvv the
                // CVC is left out entirely.
                request.Card = new Card
                {
                    Number = tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber),
                    Cvc = parameter.BypassCvv
                        ? null
                        : tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true),
                    ExpiryMonth = parameter.CreditCard.ExpirationMonth.ToString("D2"),
                    ExpiryYear = parameter.CreditCard.ExpirationYear.ToString(),
                    HolderName = parameter.CreditCard.CardHolderName
                };
            }
            else
            {
                request.ShopperInteraction = PaymentRequest.ShopperInteractionEnum.ContAuth;
                request.SelectedRecurringDetailReference = parameter.PaymentProfileId;
            }

            return request;
        }

        /// <summary>
        /// Builds a sale request. It is laid out like the authorise request, but the card goes in
        /// PaymentMethod and capture is immediate.
        /// </summary>
        private PaymentRequest CreatePaymentRequest(SubmitTransactionParameter parameter)
        {
            var request = new PaymentRequest
            {
                Amount = new Amount
                {
                    Currency = parameter.CurrencyCode,
                    Value = ToMinorUnits(parameter.Amount, parameter.CurrencyCode)
                },
                BillingAddress = GetAddress(parameter.BillToAddress),
                DeliveryAddress = GetAddress(parameter.ShipToAddress),
                MerchantAccount = adyenSettings.MerchantAccountNumber,
                ShopperReference =
                    parameter.ErpNumber.IsNullOrEmpty() ? parameter.CustomerNumber : parameter.ErpNumber,
                TelephoneNumber = parameter.BillToAddress.Phone,
                ShopperEmail = parameter.BillToAddress.Email,
                Reference = parameter.ReferenceNumber,
                CaptureDelayHours = 0,
                StorePaymentMethod = SupportsStoredPaymentProfiles,
                RecurringProcessingModel = PaymentRequest.RecurringProcessingModelEnum.CardOnFile
            };

            if (!SupportsStoredPaymentProfiles ||
                parameter.PaymentProfileId.IsNullOrEmpty())
            {
                request.ShopperInteraction = PaymentRequest.ShopperInteractionEnum.Ecommerce;
                // "scheme" is the payment method type for card payments.
                request.PaymentMethod = new PaymentMethodDetails
                {
                    Type = "scheme",
                    Number = tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber),
                    Cvc = parameter.BypassCvv
                        ? null
                        : tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true),
                    ExpiryMonth = parameter.CreditCard.ExpirationMonth.ToString("D2"),
                    ExpiryYear = parameter.CreditCard.ExpirationYear.ToString(),
                    HolderName = parameter.CreditCard.CardHolderName
                };
            }
            else
            {
                request.ShopperInteraction = PaymentRequest.ShopperInteractionEnum.ContAuth;
                // A stored payment is identified only by its id; no card data or CVC is sent.
                request.PaymentMethod = new PaymentMethodDetails
                {
                    StoredPaymentMethodId = parameter.PaymentProfileId
                };
            }

            return request;
        }

        /// <summary>
        /// Splits Address1 into house number and street. The first run of non-space characters is
        /// the house part and the rest is the street, so "123 Main St" gives "123" and "Main St".
        /// </summary>
        private Address GetAddress(CreditCardAddressDto address)
        {
            var regex = new Regex(@"(\S+)(.+)$");
            var match = regex.Match(address.Address1);
            if (match.Groups.Count != 3)
            {
                return null;
            }

            return new Address
            {
                City = address.City,
                Country = address.Country,
                PostalCode = address.PostalCode,
                StateOrProvince = address.State,
                Street = match.Groups[2].Value.Trim(),
                HouseNumberOrName = match.Groups[1].Value.Trim()
            };
        }

        /// <summary>
        /// Shared by Capture, Void and Credit. Reference is the new transaction's number; the two
        /// original fields tie it to the earlier payment.
        /// </summary>
        private ModificationRequest CreateModificationRequest(SubmitTransactionParameter parameter)
        {
            var request = new ModificationRequest
            {
                Reference = parameter.ReferenceNumber,
                OriginalReference = parameter.OriginalRequestToken,
                OriginalMerchantReference = parameter.OriginalRequestNumber,
                MerchantAccount = adyenSettings.MerchantAccountNumber
            };

            // Void cancels the whole original payment, so no amount is set.
            if (parameter.TransactionType != TransactionType.Void)
            {
                request.ModificationAmount = new Amount
                {
                    Currency = parameter.CurrencyCode,
                    Value = ToMinorUnits(parameter.Amount, parameter.CurrencyCode)
                };
            }

            return request;
        }

        /// <summary>
        /// ResponseNumber is never null (an empty string when no id), while ResponseToken keeps the
        /// raw id, which may be null.
        /// </summary>
        private SubmitTransactionResult GetSubmitTransactionResult(
            bool success,
            string id,
            string failureMessage = null,
            string paymentProfileId = null)
        {
            var result = new SubmitTransactionResult
            {
                Success = success,
                ResponseNumber = id ?? string.Empty,
                ResponseToken = id
            };

            // The stored profile reference becomes the gateway token only when the vault is on and
            // one was returned.
            if (SupportsStoredPaymentProfiles && paymentProfileId != null)
            {
                result.GatewayToken = paymentProfileId;
            }

            if (!string.IsNullOrEmpty(failureMessage))
            {
                result.ResponseMessages.Add(failureMessage);
            }

            return result;
        }

        /// <summary>
        /// Lists every recurring detail stored under the customer number and picks the one whose
        /// reference equals the requested profile id. Success is simply whether that match exists.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {

            var recurringDetailsRequest = new RecurringDetailsRequest
            {
                MerchantAccount = adyenSettings.MerchantAccountNumber,
                ShopperReference = parameter.CustomerNumber,
                Recurring = new Recurring
                {
                    Contract = Contract.Recurring
                }
            };

            var contract = adyenClient.GetListRecurring(recurringDetailsRequest);

            var recurringDetail = contract.Details.FirstOrDefault(o => o.RecurringDetail.RecurringDetailReference == parameter.PaymentProfileId);
            var result = new GetStoredPaymentProfileResult
            {
                Success = recurringDetail != null
            };
            if (recurringDetail != null)
            {
                result.PaymentProfile = new PaymentProfileDto
                {
                    City = recurringDetail.RecurringDetail.BillingAddress.City,
                    State = recurringDetail.RecurringDetail.BillingAddress.StateOrProvince,
                    Address1 = recurringDetail.RecurringDetail.BillingAddress.HouseNumberOrName + " " + recurringDetail.RecurringDetail.BillingAddress.Street,
                    Country = recurringDetail.RecurringDetail.BillingAddress.Country,
                    PostalCode = recurringDetail.RecurringDetail.BillingAddress.PostalCode
                };
            }

            return result;
        }

        /// <summary>
        /// Returns an empty result, so no gateway call is made here.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            return new StorePaymentProfileResult
            {
                // Zero-Auth transaction was already completed at the checkout and does not need to be re-run within the Store function
            };
        }

        /// <summary>
        /// Disables one stored recurring detail for the customer number.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(
            RemoveStoredPaymentProfileParameter parameter)
        {
            var disableRequest = new DisableRequest
            {
                MerchantAccount = adyenSettings.MerchantAccountNumber,
                RecurringDetailReference = parameter.PaymentProfileId,
                ShopperReference = parameter.CustomerNumber
            };

            var disableResult = adyenClient.DisableRecurring(disableRequest);

            // response value is described on the page https://docs.adyen.com/api-explorer/#/Recurring/v68/disable
            var result = new RemoveStoredPaymentProfileResult
            {
                Success = disableResult.Response == "detail-successfully-disabled"
            };

            if (!result.Success)
            {
                result.ResponseMessages.Add(disableResult.Response);
            }

            return result;
        }

        /// <summary>
        /// Opens a drop-in checkout session for a cart: the one given by CartId, or else the
        /// current cart. It returns the session data and region the browser component needs.
        /// </summary>
        public override AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter)
        {
            var cart = parameter.CartId != null
                ? unitOfWorkFactory.GetUnitOfWork().GetRepository<CustomerOrder>().Get(parameter.CartId.Value)
                : cartOrderProviderFactory.GetCartOrderProvider().GetCartOrder();

            var currencyDecimals = GetCurrencyDecimals(cart.Currency.CurrencyCode);

            // Order total in minor units, so 125.40 USD gives 12540; this same number is sent as
            // the amount and put in the return URL.
            var amount = Convert.ToInt64(cart.OrderTotal * (int)Math.Pow(10, currencyDecimals));

            // The test endpoint is fixed. The live endpoint needs the account's LiveUrlPrefix.
            var url = adyenSettings.TestMode
                ? "https://checkout-test.adyen.com/v68/sessions"
                : $"https://{adyenSettings.LiveUrlPrefix}-checkout-live.adyenpayments.com/checkout/v68/sessions";

            // Scheme and host of the current request, then the given return path, then the query.
            // For example "/checkout" gives "/checkout?customerId=…&amount=12540", and
            // "/checkout?step=2" gets "&" instead of "?".
            var returnUrl = httpContextAccessor.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority) +
                            parameter.ReturnUrl +
                            (parameter.ReturnUrl.Contains("?") ? "&" : "?") +
                            $"customerId={cart.CustomerId}&amount={amount}";

            var dropInSessionRequest = new DropInSessionRequest
            {
                Amount = new Amount
                {
                    Value = amount,
                    Currency = cart.Currency.CurrencyCode
                },
                CountryCode = cart.Customer.Country?.Abbreviation,
                MerchantAccount = adyenSettings.MerchantAccountNumber,
                Reference = parameter.WebOrderNumber,
                StorePaymentMethod = false,
                BlockedPaymentMethods = new List<string>{ "paypal" },
                ReturnUrl = returnUrl
            };

            var requestBody = JsonConvert.SerializeObject(dropInSessionRequest, JsonSerializerSettings);
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Empty))
            {
                request.Content = new StringContent(requestBody);
                // The checkout API authenticates by API key header, not by the IAdyenClient used
                // elsewhere.
                request.Headers.Add("x-API-key", adyenSettings.ApiKey);

                // Blocks the calling thread until the HTTP response arrives.
                var response = httpClientProvider
                    .GetHttpClient(new Uri(url))
                    .SendAsync(request)
                    .GetAwaiter()
                    .GetResult();

                var responseContent = ParseResponse(response).Item1;
                var result = new AddPaymentAuthenticationResult(
                    parameter.TransactionId, parameter.WebOrderNumber, string.Empty);
                // On any non-success status the result only carries ResultCode.Error; session
                // data, URL and region stay unset.
                if (response.IsSuccessStatusCode)
                {
                    var dropInSessionResponse =
                        JsonConvert.DeserializeObject<DropInSessionResponse>(responseContent.ToString());

                    result.ResultCode = ResultCode.Success;
                    result.SessionData = dropInSessionResponse.SessionData;
                    // TransactionId is replaced by the session id, so callers see the gateway's id
                    // rather than the one they passed in.
                    result.TransactionId = dropInSessionResponse.Id;
                    result.Url = returnUrl;

                    // Region is chosen from test mode and the customer's country, not from
                    // LiveUrlPrefix. For example a live AU customer gets "live-au", and a live DE
                    // customer gets "live".
                    if (adyenSettings.TestMode)
                    {
                        result.Region = "test";
                    }
                    else if (dropInSessionRequest.CountryCode == "AU")
                    {
                        result.Region = "live-au";
                    }
                    else if (dropInSessionRequest.CountryCode == "US")
                    {
                        result.Region = "live-us";
                    }
                    else
                    {
                        result.Region = "live";
                    }
                }
                else
                {
                    result.ResultCode = ResultCode.Error;
                }

                return result;
            }
        }

        /// <summary>
        /// Handles the drop-in payment webhook. It checks the signature, then for a successful
        /// payment waits for the cart to reach PendingPaymentValidation and submits it with the PSP
        /// reference. A GatewayRecommendation of "valid" tells the caller the notification is
        /// accepted; "invalid" means it should be retried or rejected.
        /// </summary>
        public override VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(
            VerifyPaymentAuthenticationCallbackParameter parameter)
        {
            var result = new VerifyPaymentAuthenticationCallbackResult("invalid");
            var message = $"Adyen drop-in webhook for order \"{parameter.WebOrderNumber}\", ";

            // Rejected outright when the drop-in iframe is not the configured payment UI, or when
            // the HMAC over the GatewayRecommendation payload does not match the signature.
            if (paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Adyen ||
                !HmacIsValid(parameter.GatewayRecommendation, adyenSettings.HmacKey, parameter.HmacSignature))
            {
                LogHelper.For(this)
                    .Debug($"{message}request is invalid");
                return result;
            }

            // From here the notification counts as accepted, even if the order submit or payment
            // later fails; only the too-early case below turns it back to invalid.
            result.GatewayRecommendation = "valid";

            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            // Result is compared without regard to case; anything other than "True" is handled as
            // a failed payment at the end.
            if (parameter.Result.EqualsIgnoreCase("True"))
            {
                OrderLock orderLock;
                // Taking the global lock while adding to the counter stops the finally block of
                // another call from removing this entry between GetOrAdd and the increment.
                lock (OrderLocks)
                {
                    orderLock = OrderLocks.GetOrAdd(parameter.WebOrderNumber, new OrderLock());
                    orderLock.Counter++;
                }
                try
                {
                    // Serialises webhooks for the same order number, so a retried notification
                    // cannot submit the cart twice. Different orders do not block each other.
                    lock (orderLock)
                    {
                        CustomerOrder cart = null;
                        // Up to three reads without tracking, pausing 3 seconds after each read
                        // that is neither Submitted nor PendingPaymentValidation. This gives about
                        // 9 seconds for the checkout to finish saving the cart.
                        for (var i = 3; i > 0; i--)
                        {
                            cart = unitOfWork.GetRepository<CustomerOrder>().GetTableAsNoTracking()
                                .FirstOrDefault(o => o.OrderNumber == parameter.WebOrderNumber);

                            // An already-submitted order means an earlier notification finished
                            // the work, so this one returns "valid" without changes.
                            if (cart?.Status == "Submitted")
                            {
                                LogHelper.For(this)
                                    .Debug($"{message}order has already been submitted");
                                return result;
                            }

                            if (cart?.Status == "PendingPaymentValidation")
                            {
                                break;
                            }

                            // the Cart is not fully submitted to the database yet, wait 3 seconds and try to get it again
                            Thread.Sleep(3000);
                        }

                        if (cart == null)
                        {
                            LogHelper.For(this)
                                .Debug($"{message}cart is null");
                            return result;
                        }

                        // Still not pending after the retries: answering "invalid" makes the
                        // sender deliver the notification again later.
                        if (cart.Status != "PendingPaymentValidation")
                        {
                            LogHelper.For(this)
                                .Debug($"{message}order hasn't been fully submitted to database yet.");

                            // this notification is too early, Adyen driop-in webhook service will retry it .
                            result.GatewayRecommendation = "invalid";
                            return result;
                        }

                        // UpdateCart runs in the context of the user who placed the order and that
                        // order's customer, ship-to and currency. The webhook call itself has no
                        // such session, so it is set up here first.
                        authenticationService.SetUserAsAuthenticated(cart.PlacedByUserName);

                        var siteContext = DependencyLocator.Current.GetInstance<ISiteContextServiceFactory>().GetSiteContextService();
                        siteContext.SetBillTo(cart.CustomerId);
                        siteContext.SetShipTo(cart.ShipToId);
                        siteContext.SetCurrency(cart.CurrencyId);

                        // Submits the cart with the PSP reference carried both as
                        // AdyenPspReference and as the card's SecurityCode, which
                        // SubmitTransaction later returns as the response id.
                        var updateCartResult = cartService.UpdateCart(new UpdateCartParameter
                        {
                            CreditCard = new CreditCardDto
                            {
                                CardType = "Adyen Drop-In",
                                SecurityCode = parameter.TransactionId,
                                UseBillingAddress = true
                            },
                            AdyenPspReference = parameter.TransactionId,
                            Status = "Submitted",
                            IsExternalFrame = true,
                            CartId = cart.Id,
                            TermsCode = "AdyenDropIn"
                        });

                        if (updateCartResult.ResultCode == ResultCode.Success)
                        {
                            LogHelper.For(this)
                                .Debug($"{message}cart was updated successfully");
                            return result;
                        }

                        // The payment was taken but the order was not placed. The subcode and
                        // message are emailed and logged as an error, while the webhook is still
                        // answered "valid".
                        var resultMessage = $"{message}PSP reference \"{parameter.TransactionId}\": payment succeeded, but " +
                                            $"order submit failed. {updateCartResult.SubCode}: {updateCartResult.Message}";
                        SendFailedEmail(
                            unitOfWork, $"{message}payment succeeded, but order submit failed", resultMessage);
                        LogHelper.For(this)
                            .Error(resultMessage);
                    }
                }
                finally
                {
                    lock (OrderLocks)
                    {
                        orderLock.Counter--;
                        if (orderLock.Counter == 0)
                        {
                            // Removed only when no other call for this order holds or waits for
                            // the lock object, so a waiting call never ends up with a lock that is
                            // out of the dictionary.
                            OrderLocks.TryRemove(parameter.WebOrderNumber, out orderLock);
                        }
                    }
                }

                return result;
            }

            // Failed payments are reported by email and debug log and acknowledged as "valid"; the
            // cart is left untouched.
            var paymentFailedMessage = $"{message}PSP reference: {parameter.TransactionId} payment failed";
            SendFailedEmail(unitOfWork, $"{message}payment failed", paymentFailedMessage);
            LogHelper.For(this)
                .Debug(paymentFailedMessage);
            return result;
        }

        /// <summary>
        /// Does nothing when no failed-orders address is configured. Otherwise it sends from the
        /// site's default email address within the given unit of work.
        /// </summary>
        private void SendFailedEmail(IUnitOfWork unitOfWork, string subject, string errorMessage)
        {
            if (!string.IsNullOrEmpty(adyenSettings.FailedOrdersEmailAddress))
            {
                emailService.SendEmail(new SendEmailParameter
                {
                    ToAddresses = new List<string> { adyenSettings.FailedOrdersEmailAddress },
                    FromAddress = emailsSettings.DefaultEmail,
                    Subject = subject,
                    Body = errorMessage
                }, unitOfWork);
            }
        }

        /// <summary>
        /// Exchanges the redirect result token from the browser for the payment's details. A
        /// missing amount gives 0 and a null currency.
        /// </summary>
        public override GetPaymentDetailsResult GetPaymentDetails(GetPaymentDetailsParameter parameter)
        {
            var paymentDetailsRequest = new PaymentDetailsRequest
            {
                Details = new Details
                {
                    RedirectResult = parameter.PaymentToken
                }
            };

            var payementDetails = adyenClient.GetPaymentDetails(paymentDetailsRequest);

            return new GetPaymentDetailsResult
            {
                Amount = payementDetails.Amount?.Value ?? 0,
                Currency = payementDetails.Amount?.Currency,
                ResponseToken = payementDetails.PspReference,
                ResultStatus = payementDetails.ResultCode,
                MerchantReference = payementDetails.MerchantReference
            };
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// The amount in the currency's minor unit, e.g. 10.50 USD gives 1050 and 2500 JPY gives 2500.
        /// </summary>
        private static long ToMinorUnits(decimal amount, string currencyCode)
        {
            // The amount is scaled by 10 to the currency's decimal count, for example 1.234 KWD
            // gives 1234.
            return (long)(amount * (int)Math.Pow(10, GetCurrencyDecimals(currencyCode)));
        }

        /// <summary>
        /// Number of minor-unit digits per ISO 4217 code. Codes not listed here, and null, get 2.
        /// </summary>
        private static int GetCurrencyDecimals(string currencyCode)
        {
            switch (currencyCode)
            {
                case "CVE":
                case "DJF":
                case "GNF":
                case "IDR":
                case "JPY":
                case "KMF":
                case "KRW":
                case "PYG":
                case "RWF":
                case "UGX":
                case "VND":
                case "VUV":
                case "XAF":
                case "XOF":
                case "XPF":
                    return 0;
                case "IQD":
                case "JOD":
                case "KWD":
                case "BHD":
                case "LYD":
                case "OMR":
                case "TND":
                    return 3;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Computes HMAC-SHA256 of the UTF-8 payload with a key given as hex text, then compares
        /// its base64 form with the signature, matching case exactly.
        /// </summary>
        private static bool HmacIsValid(string payload, string hmacKey, string hmacSignature)
        {
            if (hmacKey.Length % 2 == 1)
            {
                hmacKey += "0";
            }

            // Every two hex characters make one key byte, so "0A1B" gives the bytes 0x0A and 0x1B.
            // A non-hex character makes Convert.ToByte throw a FormatException.
            var keyBytes = new byte[hmacKey.Length / 2];
            for (var i = 0; i < hmacKey.Length; i += 2)
            {
                keyBytes[i / 2] = Convert.ToByte(hmacKey.Substring(i, 2), 16);
            }

            var messageBytes = Encoding.UTF8.GetBytes(payload);
            byte[] hash;
            using (var hmac = new HMACSHA256(keyBytes))
            {
                hash = hmac.ComputeHash(messageBytes);
            }

            return Convert.ToBase64String(hash) == hmacSignature;
        }

        #endregion
    }
}
