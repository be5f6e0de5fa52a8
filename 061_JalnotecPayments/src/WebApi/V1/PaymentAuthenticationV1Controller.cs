/*
 * Exposes payment-authentication endpoints that bridge storefront clients, the payment service and
 * the Adyen checkout API. Card authentication and refunds build parameter objects and delegate to
 * IPaymentService. Drop-in payments are proxied to Adyen, with the merchant account and API key
 * injected from system settings. Adyen webhooks and 3-D Secure callbacks are checked or forwarded
 * to the service. GetAdyenHttpClient and GetAdyenPostRequest run together on every proxied call:
 * the first picks the test or live endpoint, the second carries the serialized body and the API
 * key header.
 */
namespace Jalnotec.Payments.WebApi.V1 {
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.CurrencyConverter;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Payments.Services;
    using Jalnotec.Payments.Services.Parameters;
    using Jalnotec.Payments.WebApi.V1.ApiModels;
    using Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook;

    using Microsoft.Extensions.Hosting;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json.Serialization;

    using HttpMethod = System.Net.Http.HttpMethod;
    using AdyenPaymentDetailsModel = Payments.WebApi.V1.ApiModels.AdyenPaymentDetailsModel;
    using Amount = Payments.WebApi.V1.ApiModels.Amount;
    using JToken = Newtonsoft.Json.Linq.JToken;
    using PaymentDetailsRequest = Payments.WebApi.V1.ApiModels.AdyenPaymentDetails.PaymentDetailsRequest;

    [RoutePrefix("api/v1/paymentauthentication")]
    public class PaymentAuthenticationV1Controller : ApiController {
        #region Fields

        /// <summary>
        /// Injected dependencies. The settings provider supplies the Adyen credentials and
        /// test-mode flag read on every proxied call.
        /// </summary>
        private readonly IPaymentService paymentService;
        private readonly IHostEnvironment hostEnvironment;
        private readonly ISystemSettingProvider systemSettingProvider;
        private readonly HttpClientProvider httpClientProvider;

        #endregion

        #region Constructors

        public PaymentAuthenticationV1Controller(IPaymentService paymentService, IHostEnvironment hostEnvironment, ISystemSettingProvider systemSettingProvider, HttpClientProvider httpClientProvider) {
            this.paymentService = paymentService;
            this.hostEnvironment = hostEnvironment;
            this.systemSettingProvider = systemSettingProvider;
            this.httpClientProvider = httpClientProvider;
        }

        #endregion

        #region Public Methods

        [HttpPost]
        [Authorize]
        [Route("")]
        [ResponseType(typeof(PaymentAuthenticationModel))]
        public IHttpActionResult Post([FromBody]PaymentAuthenticationParameter parameter) {
            // The order amount is converted to minor-unit digits by NormalizeAmount before it
            // reaches the service, so "12.5" in USD arrives as "1250".
            var result = this.paymentService.AddPaymentAuthentication(
                new AddPaymentAuthenticationParameter(SiteContext.Current, parameter.TransactionId, parameter.CardNumber, parameter.ExpirationMonth, parameter.ExpirationYear, this.NormalizeAmount(parameter.OrderAmount, parameter.Currency), parameter.Operation, parameter.ReturnUrl, parameter.CartId, parameter.Currency, parameter.Resume3Ds, parameter.WebOrderNumber) { IsPaymentProfile = parameter.IsPaymentProfile });

            // The service's raw message is returned only in a development host and only when it is
            // non-blank. Every other failure gets the generic rejected-transaction text, so
            // gateway details stay out of production responses.
            return result.ResultCode != ResultCode.Success
              ? this.BadRequest(this.hostEnvironment.IsDevelopment() && result.Message.IsNotBlank() ? result.Message : MessageProvider.Current.CreditCardInfo_RejectedTransaction)
              : (IHttpActionResult)this.Ok(new PaymentAuthenticationModel(result));
        }

        // Adyen drop-in webhook:
        [HttpPost]
        [Route("adyenwebhook")]
        public IHttpActionResult AdyenWebhook([FromBody] WebhookModel webhookModel)
        {
            string logPrefix = "Adyen drop-in webhook:";
            LogHelper.For(this).Debug(logPrefix + " " + JsonConvert.SerializeObject(webhookModel));
            // Only the array and its first element are checked here. An empty or malformed batch
            // is answered with 403 before any item is processed.
            if (webhookModel?.NotificationItems == null || webhookModel.NotificationItems.Length == 0 || webhookModel.NotificationItems[0]?.NotificationRequestItem == null)
            {
                LogHelper.For(this).Debug(logPrefix + " Request was incompetent");
                return this.Forbidden(string.Empty);
            }

            foreach (NotificationItemModel notificationItem in webhookModel.NotificationItems)
            {
                NotificationRequestItemModel notificationItemContainer = notificationItem.NotificationRequestItem;
                // Refund and cancel-or-refund events are only logged and skipped. They never reach
                // signature verification and cannot cause a rejection.
                if (notificationItemContainer.EventCode == "REFUND" || notificationItemContainer.EventCode == "CANCEL_OR_REFUND")
                {
                    LogHelper.For(this).Debug($"{logPrefix} Canceled/Refunded {notificationItemContainer.OriginalReference}; success: {notificationItemContainer.Success}");
                    continue;
                }

                // The string to verify joins the notification fields with colons in a fixed order,
                // with Success lowercased to "true" or "false". Reordering these fields changes
                // the signed payload, so every item would fail verification.
                var verifyResult = this.paymentService.VerifyPaymentAuthenticationCallback(new VerifyPaymentAuthenticationCallbackParameter(
                    notificationItemContainer.MerchantReference,
                    notificationItemContainer.PspReference,
                    $"{notificationItemContainer.PspReference}:{notificationItemContainer.OriginalReference}:{notificationItemContainer.MerchantAccountCode}:{notificationItemContainer.MerchantReference}:{notificationItemContainer.Amount?.Value}:{notificationItemContainer.Amount?.Currency}:{notificationItemContainer.EventCode}:{notificationItemContainer.Success.ToString().ToLower()}",
                    notificationItemContainer.Success.ToString())
                {
                    HmacSignature = notificationItemContainer.AdditionalData?.HmacSignature
                });

                // A single item that does not verify rejects the whole batch with 403. Items
                // earlier in the loop have already been passed to the service by then.
                if (verifyResult.GatewayRecommendation != "valid")
                {
                    return this.Forbidden(string.Empty);
                }
            }

            // The literal "[accepted]" body is returned only after every non-refund item has
            // verified.
            return this.Ok("[accepted]");
        }

        [Authorize]
        [Route("adyenpaymentdetails")]
        public IHttpActionResult AdyenPaymentDetails([FromBody] PaymentDetailsRequest paymentDetailsRequest)
        {
            try
            {
                // The redirect result returned by the shopper's browser is the token used to look
                // up the payment's details.
                var paymentDetailsResponse = this.paymentService.GetPaymentDetails(new GetPaymentDetailsParameter
                {
                    PaymentToken = paymentDetailsRequest.Details.RedirectResult
                });

                // The service response is reshaped into Adyen's payment-details field names: the
                // response token becomes PspReference and the amount becomes a whole number.
                var paymentDetailsAdyenResponse = new AdyenPaymentDetailsModel
                {
                    PspReference = paymentDetailsResponse.ResponseToken,
                    Amount = new Amount
                    {
                        Currency = paymentDetailsResponse.Currency,
                        Value = Convert.ToInt64(paymentDetailsResponse.Amount)
                    },
                    MerchantReference = paymentDetailsResponse.MerchantReference,
                    ResultCode = paymentDetailsResponse.ResultStatus
                };

                return Ok(paymentDetailsAdyenResponse);
            }
            catch (Exception e)
            {
                LogHelper.For(GetType()).Error($"Couldn't fetch payment details: {e.GetFullErrorMessage()}");
            }

            // Any failure is only logged, and the client still gets 200 with an empty body, so
            // callers must treat a null model as failure.
            return Ok((AdyenPaymentDetailsModel)null);
        }

        [Authorize]
        [Route("adyenpayment")]
        public IHttpActionResult AdyenPayment([FromBody] JObject data)
        {
            // The incoming JSON is edited in place through dynamic access, so fields the client
            // sent pass through unchanged apart from the two set below.
            dynamic paymentRequest = data;
            paymentRequest.merchantAccount = this.systemSettingProvider.GetValue("Adyen_MerchantAccountNumber_enc", string.Empty, true);
            // The client's relative return path is made absolute with the current request's scheme
            // and authority. The customer and amount are then added, using "&" if a query already
            // exists and "?" otherwise. For example, "/done" with amount 1250 becomes
            // "<authority>/done?customerId=<id>&amount=1250".
            paymentRequest.returnUrl = $"{HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority)}{paymentRequest.returnUrl.Value}" +
                             (paymentRequest.returnUrl.Value.Contains("?") ? "&" : "?") + $"customerId={SiteContext.Current.BillTo.Id}&amount={paymentRequest.amount.value.Value}";

            var requestMessage = this.GetAdyenPostRequest(paymentRequest);

            var httpClient = this.GetAdyenHttpClient();

            // The async send is blocked on synchronously, which holds the request thread until
            // Adyen answers.
            var response = httpClient.SendAsync(requestMessage).GetAwaiter().GetResult();

            AdyenPaymentModel result = null;

            // Any response body, including an error payload, is parsed and mapped onto
            // AdyenPaymentModel. Parse or mapping failures are logged and produce 200 with a null
            // body.
            try {
                var content = JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                result = JsonConvert.DeserializeObject<AdyenPaymentModel>(content.ToString());
            } catch (Exception e) {
                LogHelper.For(this.GetType()).Error($"Couldn't fetch payment details: {e.GetFullErrorMessage()}");
            }
            return this.Ok(result);
        }

        [Authorize]
        [Route("adyenrefund")]
        public IHttpActionResult Refund([FromBody] AdyenRefundParameter parameter)
        {
            // The refund is recorded as a credit transaction. The order number serves as both
            // reference and original request number, and the PSP reference links it to the
            // original Adyen payment. The bill-to and currency come from the current site context,
            // not from the request.
            var refundData = new AddPaymentTransactionParameter()
            {
                TransactionType = TransactionType.Credit,
                ReferenceNumber = parameter.OrderNumber,
                OriginalRequestNumber = parameter.OrderNumber,
                OriginalRequestToken = parameter.PspReference,
                BillToId = SiteContext.Current.BillTo.Id,
                CurrencyCode = SiteContext.Current.CurrencyDto.CurrencyCode
            };

            var result = this.paymentService.AddPaymentTransaction(refundData);

            return result.ResultCode != ResultCode.Success ? this.BadRequest(result.Message) : (IHttpActionResult)this.Ok();
        }

        #endregion

        /// <summary>
        /// The test flag defaults to true when the setting is absent, so the test endpoint is used
        /// unless test mode is explicitly turned off. The live host is built from the configured
        /// prefix.
        /// </summary>
        HttpClient GetAdyenHttpClient(string uri = "")
        {
            string liveUrlPrefix = this.systemSettingProvider.GetValue("Adyen_LiveUrlPrefix", string.Empty, false);
            bool testMode = this.systemSettingProvider.GetValue("Adyen_TestMode", true, false);

            string url = testMode ? $"https://checkout-test.adyen.com/v68/payments{uri}" : $"https://{liveUrlPrefix}-checkout-live.adyenpayments.com/checkout/v68/payments{uri}";

            return this.httpClientProvider.GetHttpClient(new Uri(url));
        }

        HttpRequestMessage GetAdyenPostRequest(object o)
        {
            var paymentsRequestUrl = string.Empty;
            var adyenApiKey = this.systemSettingProvider.GetValue("Adyen_ApiKey_enc", string.Empty, true);
            // Properties are serialized in camelCase and nulls are dropped, so JSON edited through
            // dynamic access keeps its shape and no null fields are sent.
            var content = JsonConvert.SerializeObject(o, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, ContractResolver = new CamelCasePropertyNamesContractResolver() });
            return new HttpRequestMessage(HttpMethod.Post, paymentsRequestUrl)
            {
                Content = new StringContent(content, System.Text.Encoding.UTF8, "application/json"),
                Headers =
                {
                    {"x-API-key", adyenApiKey}
                }
            };
        }

        #region Threed secure

        [Route("threedsnotify")]
        public HttpResponseMessage Post([FromBody]JObject parameter) {
            // The raw 3-D Secure notification body is handed to the service unchanged, and its
            // HTTP response is returned as-is.
            return this.paymentService.HandleThreeDSNotification(parameter);
        }

        [Route("threedschallengeresponse")]
        [ResponseType(typeof(ThreeDsChallengeResult))]
        public async Task<IHttpActionResult> PostAsync([FromBody]JObject parameter) {
            var result = (await this.paymentService.ThreeDSChallengeResponseAsync(parameter)).ToObject<ThreeDsChallengeResult>();

            // A BadRequest is returned only when a result exists and is flagged Unauthorized. A
            // null result still yields 200.
            return result == null || !result.Unauthorized
              ? this.Ok(result)
              : (IHttpActionResult)this.BadRequest();
        }

        [HttpPost]
        [Route("threedscallback")]
        public async Task<IHttpActionResult> PostAsync() {
            // A missing or empty body is acknowledged with 200 without calling the service, so the
            // sender never sees an error for an empty callback.
            if (this.Request?.Content == null) {
                return this.Ok();
            }

            var jsonContent = await this.Request.Content.ReadAsStringAsync();

            if (string.IsNullOrEmpty(jsonContent)) {
                return this.Ok();
            }

            await this.paymentService.HandleThreeDSCallbackAsync(jsonContent);

            return this.Ok();
        }

        #endregion

        /// <summary>
        /// Remove decimal points of the amount and pad 0's at the end.
        /// This is not always 2 decimal digits
        /// </summary>
        /// <param name="inputAmount">The original amount</param>
        /// <param name="currency">The ISO 3 currency code. (USD, CAD)</param>
        private string NormalizeAmount(string inputAmount, string currency) {
            // The currency defaults to USD when none is given. Its decimal digits decide how many
            // fraction digits the result must carry.
            string input = inputAmount;
            var digits = Convert.ToInt32(IsoCurrency.FromCode(currency ?? "USD").DecimalDigits);

            // check to see if the amount has a decimal point in it.
            if (inputAmount.Contains(".")) {
                // remove decimal point.
                input = inputAmount.Replace(".", string.Empty);

                // Counts the characters after the first dot. For "12.5" that is 4 - 2 - 1 = 1, so
                // one zero is padded for a two-digit currency and "125" becomes "1250".
                var fractionDigits = inputAmount.Length - inputAmount.IndexOf('.') - 1;

                // pad with 0's up to the currency's decimal digits
                for (var i = fractionDigits; i < digits; i++) {
                    // Padding only adds digits. An input with more fraction digits than the
                    // currency allows, such as "12.345" in USD, keeps all of them as "12345".
                    input += "0";
                }
            } else {
                // pad with 0's
                for (var i = 0; i < digits; i++) {
                    // A whole amount gets the full set of zeros, so "12" in USD becomes "1200".
                    input += "0";
                }
            }

            return input;
        }

    }
}
