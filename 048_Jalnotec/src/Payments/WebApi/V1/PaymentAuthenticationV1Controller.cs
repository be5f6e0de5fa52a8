/*
 * Exposes HTTP endpoints that start card payment authentication, relay Adyen checkout payment and
 * payment-details calls, record Adyen refunds, and accept Adyen webhooks and 3-D Secure
 * notifications, challenge responses and callbacks. Most endpoints hand their input straight to
 * IPaymentService, which owns the payment logic and gateway state. The Adyen payment endpoint
 * instead builds and sends the HTTP request itself, using GetAdyenPostRequest for the body and
 * headers and GetAdyenHttpClient for the endpoint address. Both helpers read credentials and mode
 * from system settings. Amounts sent for authentication are first turned into minor-unit strings
 * by NormalizeAmount.
 */
namespace Jalnotec.Payments.WebApi.V1
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Http.Description;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Currency;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Utilities;
    using Jalnotec.Core.Websites;
    using Jalnotec.Data.Entities;
    using Jalnotec.Payments.Services;
    using Jalnotec.Payments.Services.Interfaces;
    using Jalnotec.Payments.Services.Parameters;
    using Jalnotec.Payments.WebApi.V1.ApiModels;
    using Jalnotec.Payments.WebApi.V1.ApiModels.AdyenPaymentDetails;
    using Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook;
    using Jalnotec.WebFramework.Utilities;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.Extensions.Hosting;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Web.Http;

    [Route("api/v1/paymentauthentication")]
    public class PaymentAuthenticationV1Controller : ApiController
    {
        /// <summary>
        /// Receives every authentication, verification, details, transaction and 3-D Secure call,
        /// so the endpoints keep no payment state of their own.
        /// </summary>
        private readonly IPaymentService paymentService;
        /// <summary>
        /// Read only to decide whether gateway error text may be returned to the caller.
        /// </summary>
        private readonly IHostEnvironment hostEnvironment;
        /// <summary>
        /// Supplies the Adyen merchant account, API key, test-mode flag and live URL prefix.
        /// </summary>
        private readonly ISystemSettingProvider systemSettingProvider;
        /// <summary>
        /// Builds the outbound HttpClient that AdyenPayment uses.
        /// </summary>
        private readonly HttpClientProvider httpClientProvider;

        public PaymentAuthenticationV1Controller(
            IPaymentService paymentService,
            IHostEnvironment hostEnvironment,
            ISystemSettingProvider systemSettingProvider,
            HttpClientProvider httpClientProvider)
        {
            this.paymentService = paymentService;
            this.hostEnvironment = hostEnvironment;
            this.systemSettingProvider = systemSettingProvider;
            this.httpClientProvider = httpClientProvider;
        }

        [HttpPost]
        [Authorize]
        [Route("")]
        [ResponseType(typeof(PaymentAuthenticationModel))]
        public IActionResult Post([FromBody] PaymentAuthenticationParameter parameter)
        {
            // The amount is converted to a whole minor-unit string before it reaches the service.
            // For example, "12.5" in a currency with two decimal digits becomes "1250".
            var addPaymentAuthenticationResult = paymentService.AddPaymentAuthentication(
                new AddPaymentAuthenticationParameter(
                    SiteContext.Current,
                    parameter.TransactionId,
                    parameter.CardNumber,
                    parameter.ExpirationMonth,
                    parameter.ExpirationYear,
                    this.NormalizeAmount(parameter.OrderAmount, parameter.Currency),
                    parameter.Operation,
                    parameter.ReturnUrl,
                    parameter.CartId,
                    parameter.Currency,
                    parameter.Resume3Ds,
                    parameter.WebOrderNumber)
                {
                    IsPaymentProfile = parameter.IsPaymentProfile
                });

            if (addPaymentAuthenticationResult.ResultCode != Core.Services.ResultCode.Success)
            {
                // Gateway messages are returned only when the host runs in Development and the
                // message is not blank. In every other case the caller gets the generic
                // rejected-transaction text.
                return this.BadRequest(this.hostEnvironment.IsDevelopment() && addPaymentAuthenticationResult.Message.IsNotBlank()
                    ? addPaymentAuthenticationResult.Message
                    : MessageProvider.Current.CreditCardInfo_RejectedTransaction);
            }

            // The model is built from the whole service result, so whatever the service filled in
            // on success reaches the client unchanged.
            return Ok(new PaymentAuthenticationModel(addPaymentAuthenticationResult));
        }

        /// <summary>
        /// https://docs.adyen.com/checkout/webhooks
        /// when using the Adyen component (not drop-in) this only applies to basic card payments
        /// </summary>
        [HttpPost]
        [Route("adyenwebhook")]
        public IActionResult AdyenWebhook([FromBody] WebhookModel webhookModel)
        {
            // Logged in front of every debug line here, so all entries from one webhook call can
            // be found together.
            var debugPrefix = "Adyen drop-in webhook:";

            LogHelper.For(this).Debug(
                $"{debugPrefix} {JsonConvert.SerializeObject(webhookModel)}");

            // accept any request that fits our model, we DO NOT know if request came from adyen
            // WE HAVE NO AUTHENTICATION mechanism built into the application (this is per design)
            if (webhookModel?.NotificationItems == null ||
                webhookModel.NotificationItems.Length == 0 ||
                webhookModel.NotificationItems[0]?.NotificationRequestItem == null)
            {
                // Only the first notification item is checked for a request item. A later item
                // with a null NotificationRequestItem would fail inside the loop when its fields
                // are read.
                LogHelper.For(this).Debug($"{debugPrefix} Request was incompetent");
                return this.Forbidden();
            }

            // loop through all webhook items and update individually
            // however in 99.9% of cases, theres only one notification item present here
            foreach (NotificationItemModel item in webhookModel.NotificationItems)
            {
                // Each item is handled on its own. The loop stops at the first item whose
                // verification is not "valid", and items before it have already been passed to the
                // service.
                NotificationRequestItemModel notificationItem = item.NotificationRequestItem;

                // only perform update for authorization operations
                if (notificationItem.EventCode == "REFUND" || notificationItem.EventCode == "CANCEL_OR_REFUND")
                {
                    // Refund events are only logged and not verified, so a request made up only of
                    // refund items always ends in the accepted response.
                    LogHelper.For(this).Debug(
                        $"{debugPrefix} Canceled/Refunded {notificationItem.OriginalReference}; success: {notificationItem.Success}");

                    continue;
                }

                // The third argument joins PspReference, OriginalReference, MerchantAccountCode,
                // MerchantReference, amount value, currency, EventCode and Success, in that order,
                // with colons. Success is lower-cased, giving "true" or "false". A missing Amount
                // leaves its two segments empty, for example "psp::acct:ref:::AUTHORISATION:true".
                // The service checks this string against HmacSignature, so changing the field
                // order or format changes the outcome.
                var parameterToVerifyAuthentication = new VerifyPaymentAuthenticationCallbackParameter(
                    notificationItem.MerchantReference,
                    notificationItem.PspReference,
                    $"{notificationItem.PspReference}:{notificationItem.OriginalReference}:{notificationItem.MerchantAccountCode}:{notificationItem.MerchantReference}:{notificationItem.Amount?.Value}:{notificationItem.Amount?.Currency}:{notificationItem.EventCode}:{notificationItem.Success.ToString().ToLower()}",
                    notificationItem.Success.ToString())
                {
                    HmacSignature = notificationItem.AdditionalData?.HmacSignature,
                };

                var verify3dsResult = this.paymentService.VerifyPaymentAuthenticationCallback(parameterToVerifyAuthentication);

                // Any recommendation other than the exact string "valid" rejects the whole request
                // with Forbidden.
                if (verify3dsResult.GatewayRecommendation != "valid")
                {
                    return this.Forbidden();
                }
            }

            // This literal body is returned only after every non-refund item has verified as
            // "valid".
            return Ok("[accepted]");
        }

        [Authorize]
        [Route("adyenpaymentdetails")]
        public IActionResult AdyenPaymentDetails([FromBody] PaymentDetailsRequest paymentDetailsRequest)
        {
            try
            {
                // The RedirectResult from the client's redirect is passed to the service as the
                // payment token.
                var detailsResult = this.paymentService.GetPaymentDetails(
                    new GetPaymentDetailsParameter
                    {
                        PaymentToken = paymentDetailsRequest.Details.RedirectResult,
                    });

                // Convert.ToInt64 rounds a fractional Amount to the nearest whole number, and it
                // throws if the value does not fit. That exception is caught below like any other.
                AdyenPaymentDetailsModel model = new AdyenPaymentDetailsModel()
                {
                    PspReference = detailsResult.ResponseToken,
                    Amount = new Amount()
                    {
                        Currency = detailsResult.Currency,
                        Value = Convert.ToInt64(detailsResult.Amount),
                    },
                    MerchantReference = detailsResult.MerchantReference,
                    ResultCode = detailsResult.ResultStatus,
                };

                return this.Ok(model);
            }
            catch (Exception exception)
            {
                // Every failure, from a null Details to a service exception, is logged and then
                // falls through to a 200 response with a null body instead of an error status.
                LogHelper.For(this.GetType()).Error("Couldn't fetch payment details: " + exception.GetFullErrorMessage());
            }

            return this.Ok((AdyenPaymentDetailsModel)null);
        }

        [Authorize]
        [Route("adyenpayment")]
        public IActionResult AdyenPayment([FromBody] JObject data)
        {
            // The raw JSON is changed in place through dynamic access. A body without returnUrl or
            // amount.value throws at runtime, and that exception is not caught here.
            dynamic payload = data;
            // The merchant account always comes from the server setting and replaces any value the
            // client sent.
            payload.merchantAccount = this.systemSettingProvider.GetValue("Adyen_MerchantAccountNumber_enc", string.Empty, true);
            string resultUrl =
                $"{HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority)}{payload.returnUrl.Value}"
                + (payload.returnUrl.Value.Contains("?") ? "&" : "?")
                + $"customerId={SiteContext.Current.BillTo.Id}&amount={payload.amount.value.Value}";
            payload.returnUrl = resultUrl;

            // The request is built before the client. Its URI is empty, so the only endpoint
            // address is the one passed to the provider in GetAdyenHttpClient.
            HttpRequestMessage postRequest = this.GetAdyenPostRequest(payload);

            var client = this.GetAdyenHttpClient();

            // The call blocks synchronously on the send. A response with a non-success status code
            // is not rejected and goes on to be parsed like any other.
            var response = client.SendAsync(postRequest).GetAwaiter().GetResult();

            AdyenPaymentModel paymentModel = null;
            try
            {
                // The body is parsed as a JObject and then deserialized again. Empty or non-JSON
                // content throws here and is caught below.
                var obj = JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());

                paymentModel = JsonConvert.DeserializeObject<AdyenPaymentModel>(obj.ToString());
            }
            catch (Exception exception)
            {
                // The failure is logged and paymentModel stays null, so the client gets 200 with a
                // null body.
                LogHelper.For(this.GetType()).Error("Couldn't fetch payment details: " + exception.GetFullErrorMessage());
            }

            return this.Ok(paymentModel);
        }

        /// <summary>
        /// Refund method for Adyen. User has to call get-payment-transaction to get the OriginalRequestToken. It's recommended to call both of these methods from the same backoffice UI.
        /// https://docs.adyen.com/checkout/refund-cancel
        /// </summary>
        [Authorize]
        [Route("adyenrefund")]
        public IActionResult Refund([FromBody] AdyenRefundParameter parameter)
        {
            // adding new transaction type that will only update the transaction message on jalnotec
            var result = this.paymentService.AddPaymentTransaction(
                new AddPaymentTransactionParameter
                {
                    TransactionType = TransactionType.Refund,
                    ReferenceNumber = parameter.OrderNumber,
                    OriginalRequestNumber = parameter.OrderNumber,
                    OriginalRequestToken = parameter.PspReference,
                    BillToId = SiteContext.Current.BillTo.Id,
                    CurrencyCode = SiteContext.Current.CurrencyDto.CurrencyCode,
                });

            // The cast gives both branches of the conditional operator one common type. Any result
            // other than Success returns the service message as a 400 response.
            return (IActionResult)(result.ResultCode != Core.Services.ResultCode.Success ? this.BadRequest(result.Message) : this.Ok());
        }

        private HttpRequestMessage GetAdyenPostRequest(object data)
        {
            // The API key comes only from the server setting and travels in the request header,
            // never in the JSON body.
            string apiKey = this.systemSettingProvider.GetValue("Adyen_ApiKey_enc", string.Empty, true);

            // Property names are camel-cased and null properties are dropped.
            var json = JsonConvert.SerializeObject(data, new JsonSerializerSettings()
            {
                ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver(),
                NullValueHandling = NullValueHandling.Ignore,
            });

            return new HttpRequestMessage(HttpMethod.Post, string.Empty)
            {
                Content = new StringContent(json),
                Headers =
                {
                    { "x-API-key", apiKey },
                },
            };
        }

        /// <summary>
        /// The service builds the HttpResponseMessage, so its status and content reach the caller
        /// unchanged.
        /// </summary>
        [Route("threedsnotify")]
        public HttpResponseMessage Post([FromBody] JObject parameter)
        {
            return this.paymentService.HandleThreeDSNotification(parameter);
        }

        [Route("threedschallengeresponse")]
        [ResponseType(typeof(ThreeDsChallengeResult))]
        public async Task<IActionResult> PostAsync([FromBody] JObject parameter)
        {
            var response = await this.paymentService.ThreeDSChallengeResponseAsync(parameter);
            // A response the service marks as Unauthorized becomes 400. A null parse result is
            // returned as 200 with an empty body.
            var parsed = response.ToObject<ThreeDsChallengeResult>();

            return parsed != null && parsed.Unauthorized ? this.BadRequest() : this.Ok(parsed);
        }

        [HttpPost]
        [Route("threedscallback")]
        public async Task<IActionResult> PostAsync()
        {
            // A missing content or empty body still gets 200, and in that case the service is
            // never called.
            if (this.Request?.Content == null)
            {
                return this.Ok();
            }

            var body = await this.Request.Content.ReadAsStringAsync();
            if (string.IsNullOrEmpty(body))
            {
                return this.Ok();
            }

            await this.paymentService.HandleThreeDSCallbackAsync(body);

            return this.Ok();
        }

        private HttpClient GetAdyenHttpClient(string uri = "")
        {
            // The live prefix has no default, so an unset value produces a host that starts with
            // "-checkout-live".
            var liveUrlPrefix = this.systemSettingProvider.GetValue("Adyen_LiveUrlPrefix", string.Empty);
            // Test mode defaults to true, so the test endpoint is used unless the setting is
            // turned off.
            var testMode = this.systemSettingProvider.GetValue("Adyen_TestMode", true);

            // The optional uri is appended after "/payments". The only caller passes nothing, so
            // requests always go to the payments endpoint.
            string adyenUrl = testMode ? "https://checkout-test.adyen.com/v68/payments" + uri : "https://" + liveUrlPrefix + "-checkout-live.adyenpayments.com/checkout/v68/payments" + uri;

            return this.httpClientProvider.GetHttpClient(new Uri(adyenUrl));
        }

        /// <summary>
        /// Used to normalize the amount sent to the currency setting
        /// Does not change a properly formatted amount, it just fixes the
        /// decimal and converts to cents
        /// </summary>
        /// <param name="inputAmount">
        /// The input amount
        /// </param>
        /// <param name="currency">
        /// The currency
        /// </param>
        /// <returns>
        /// The amount as a string
        /// </returns>
        private string NormalizeAmount(string inputAmount, string currency)
        {
            var normalziedAmount = inputAmount;
            // A null currency is treated as USD. Its ISO decimal digits, such as 2, set how many
            // minor-unit zeros are needed.
            var numberOfDecimalPlaces = Convert.ToInt32(IsoCurrency.FromCode(currency ?? "USD").DecimalDigits);
            if (inputAmount.Contains('.'))
            {
                // Counts the digits after the dot, for example "12.5" has 4 − 2 − 1 = 1. The dot
                // is then removed and zeros are added to reach the currency's digit count, so
                // "12.5" becomes "125" plus "0", which is "1250".
                var fractionDigits = inputAmount.Length - inputAmount.IndexOf('.') - 1;
                normalziedAmount = inputAmount.Replace(".", string.Empty) + new string('0', Math.Max(0, numberOfDecimalPlaces - fractionDigits));
            }
            else
            {
                // A whole amount just gets one zero per decimal digit, so "12" becomes "1200" for
                // a two-digit currency.
                for (int i = 0; i < numberOfDecimalPlaces; i++)
                {
                    normalziedAmount = normalziedAmount + "0";
                }
            }

            return normalziedAmount;
        }
    }
}
