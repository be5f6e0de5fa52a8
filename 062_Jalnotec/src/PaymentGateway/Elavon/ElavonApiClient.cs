/*
 * Sends stored-card, payment and 3-D Secure requests to a card payment gateway and maps its
 * replies onto the platform's result types. Card-profile and payment operations build an XML
 * payload with fluent transaction builders and post it through SendRequestAsync. A reply with a
 * non-blank error code becomes a failed result carrying one formatted message. The public
 * synchronous methods block on private async versions that run with no cancellation. The 3-D
 * Secure path is JSON with basic authentication: a lookup checks the protocol version ranges, then
 * either returns a hidden method-form page or goes on to authentication, which can produce a
 * challenge page or a rejection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Currency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Exceptions;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.Elavon.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using CardTokenCreditCard = Jalnotec.Core.Plugins.PaymentGateway.Dtos.CardTokenCreditCard;

namespace Jalnotec.PaymentGateway.Elavon
{
    using System.Net.Http.Headers;
    using RestResponse = Jalnotec.PaymentGateway.Elavon.Models.RestResponse;

    /// <summary>
    /// Registered as a singleton, so these fields are shared by every call. The constructor fixes
    /// the JSON settings and the 3-D Secure base address once.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001", Justification = "Client is single use")]
    internal class ElavonApiClient : IElavonApiClient, ISingletonLifetime, IDependency
    {
        private readonly HttpClientProvider httpClientProvider;
        private readonly ITokenExUtilities tokenExUtilities;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly ElavonSettings elavonSettings;
        /// <summary>
        /// Camel-case property names with nulls omitted, used both to serialize 3-D Secure requests
        /// and to read their replies.
        /// </summary>
        private readonly JsonSerializerSettings jsonSerializerSettings;
        /// <summary>
        /// Root address for the 3-D Secure REST endpoints. It ends in a slash, so paths such as
        /// "3ds2/lookup" are appended to it directly.
        /// </summary>
        private readonly string elavonBaseUrl;

        public ElavonApiClient(HttpClientProvider httpClientProvider, ITokenExUtilities tokenExUtilities, IUnitOfWorkFactory unitOfWorkFactory, ElavonSettings elavonSettings)
        {
            this.httpClientProvider = httpClientProvider;
            this.tokenExUtilities = tokenExUtilities;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.elavonSettings = elavonSettings;
            this.jsonSerializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                NullValueHandling = NullValueHandling.Ignore,
            };

            // Read only here, so this address keeps the test flag from construction time. The XML
            // calls read elavonSettings.TestMode again on every request.
            this.elavonBaseUrl = elavonSettings.TestMode
                ? "https://uat.gw.fraud.eu.elavonaws.com/"
                : "https://gw.fraud.elavon.com/";
        }

        public GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            // Blocks the caller until the async version finishes, and passes no cancellation
            // token.
            return this.GetStoredPaymentProfileAsync(parameter, CancellationToken.None).GetAwaiter().GetResult();
        }

        private async Task<GetStoredPaymentProfileResult> GetStoredPaymentProfileAsync(GetStoredPaymentProfileParameter parameter, CancellationToken cancellationToken)
        {
            // The same builder also serves deletion; only the token transaction type value
            // differs.
            string payload = new GetStoredPaymentProfileTransaction(this.elavonSettings, tokenTranTypeValue: "ccquerytoken")
                .WithToken(parameter.PaymentProfileId)
                .CreatePayload();

            GetStoredPaymentProfileResponse response = await this.SendRequestAsync<GetStoredPaymentProfileResponse>(payload, TransactionType.QueryToken, this.elavonSettings.TestMode, cancellationToken).ConfigureAwait(false);
            // Any non-blank error code means failure, whatever the other reply fields hold.
            if (response.ErrorCode.IsNotBlank())
            {
                return new GetStoredPaymentProfileResult
                {
                    Success = false,
                    ResponseMessages = CreateErrorMessage(response)
                };
            }

            // Success depends only on the reply holding a non-blank token. The masked number and
            // expiry are copied exactly as the gateway returned them.
            return new GetStoredPaymentProfileResult
            {
                Success = !string.IsNullOrWhiteSpace(response.Token),
                PaymentProfile = new PaymentProfileDto()
                {
                    MaskedCardNumber = response.AccountNumber,
                    Expiration = response.ExpireDate,
                    PaymentProfileId = response.Token
                },
                ResponseMessages = new List<string>(),
            };
        }

        public RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            return this.RemoveStoredPaymentProfileAsync(parameter, CancellationToken.None).GetAwaiter().GetResult();
        }

        private async Task<RemoveStoredPaymentProfileResult> RemoveStoredPaymentProfileAsync(RemoveStoredPaymentProfileParameter parameter, CancellationToken cancellationToken)
        {
            // Same builder as the query, with the delete type value in place of the query value.
            string payload = new GetStoredPaymentProfileTransaction(this.elavonSettings, tokenTranTypeValue: "ccdeletetoken")
                .WithToken(parameter.PaymentProfileId)
                .CreatePayload();

            RemoveStoredPaymentProfileResponse response = await this.SendRequestAsync<RemoveStoredPaymentProfileResponse>(payload, TransactionType.RemoveStoredPaymentProfile, this.elavonSettings.TestMode, cancellationToken).ConfigureAwait(false);

            if (response.ErrorCode.IsNotBlank())
            {
                return new RemoveStoredPaymentProfileResult
                {
                    Success = false,
                    ResponseMessages = CreateErrorMessage(response)
                };
            }

            // Success needs the token response to equal "SUCCESS" exactly, including case. The raw
            // token response is the single message whether or not it matched.
            return new RemoveStoredPaymentProfileResult
            {
                Success = response.TokenResponse == "SUCCESS",
                ResponseMessages = new List<string>() { response.TokenResponse }
            };
        }

        public StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter, ElavonSettings elavonSetting)
        {
            // Blocks until the async store finishes, with no cancellation.
            return this.StorePaymentProfileAsync(parameter, CancellationToken.None).GetAwaiter().GetResult();
        }

        private async Task<StorePaymentProfileResult> StorePaymentProfileAsync(StorePaymentProfileParameter parameter, CancellationToken cancellationToken)
        {
            // Adds the card-manager flag, the billing address and the card details. The false in
            // the third card argument takes the place of the bypass-CVV flag that payments pass.
            string payload = new StorePaymentProfileTransaction(this.elavonSettings, addTokenToCardManager: "ccgettoken")
                .WithAddTokenToCardManager()
                .WithAddressDetails(parameter.BillToAddress)
                .WithCreditCardDetails(parameter.CreditCard, this.tokenExUtilities, false)
                .CreatePayload();

            StorePaymentProfileResponse response = await this.SendRequestAsync<StorePaymentProfileResponse>(payload, TransactionType.StorePaymentProfile, this.elavonSettings.TestMode, cancellationToken).ConfigureAwait(false);
            if (response.ErrorCode.IsNotBlank())
            {
                return new StorePaymentProfileResult
                {
                    Success = false,
                    ResponseMessages = CreateErrorMessage(response)
                };
            }

            // Success needs result code "0". The returned token becomes the profile id.
            return new StorePaymentProfileResult
            {
                Success = response.ResultCode == "0",
                PaymentProfileId = response.Token
            };
        }

        public SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter submitTransaction)
        {
            return this.SubmitTransactionAsync(submitTransaction, CancellationToken.None).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Async entry point that builds the payload for the requested type, sends it, and maps the
        /// reply. It is internal rather than private.
        /// </summary>
        internal async Task<SubmitTransactionResult> SubmitTransactionAsync(SubmitTransactionParameter submitTransaction, CancellationToken cancellationToken)
        {
            string payload;

            switch (submitTransaction.TransactionType)
            {
                case TransactionType.Authorize:
                case TransactionType.Payment:
                    // Authorize maps to "ccauthonly" and Payment maps to "ccsale". Both share the
                    // full initial-transaction builder.
                    string transactionTypeValue = submitTransaction.TransactionType == TransactionType.Authorize ? "ccauthonly" : "ccsale";
                    InitialTransaction paymentTransaction = new InitialTransaction(this.elavonSettings, transactionTypeValue);
                    // Steps run in this order: amount, submit values, billing address, card,
                    // level-3 data from a unit of work fetched for this call, and finally the 3-D
                    // Secure data.
                    paymentTransaction
                        .WithAmount(submitTransaction.Amount)
                        .WithSubmitValues(submitTransaction, this.elavonSettings)
                        .WithAddressDetails(submitTransaction.BillToAddress)
                        .WithCreditCardDetails(submitTransaction.CreditCard, this.tokenExUtilities, submitTransaction.BypassCvv)
                        .WithLevel3(this.elavonSettings, this.unitOfWorkFactory.GetUnitOfWork(), submitTransaction)
                        .With3DS(this.elavonSettings, submitTransaction.ThreeDs);
                    payload = paymentTransaction.CreatePayload();
                    break;
                // Capture completes an earlier authorization. OriginalRequestToken serves as the
                // gateway's transaction id.
                case TransactionType.Capture:
                    payload = new SecondaryTransaction(this.elavonSettings, "cccomplete")
                        .WithAmount(submitTransaction.Amount)
                        .WithTransactionId(submitTransaction.OriginalRequestToken)
                        .CreatePayload();
                    break;
                // Refund and both voids send the same delete payload with the amount and original
                // token. Only the TransactionType passed to SendRequestAsync tells them apart.
                case TransactionType.Refund:
                case TransactionType.VoidPayment:
                case TransactionType.VoidRefund:
                    payload = new SecondaryTransaction(this.elavonSettings, "ccdelete")
                        .WithAmount(submitTransaction.Amount)
                        .WithTransactionId(submitTransaction.OriginalRequestToken)
                        .CreatePayload();
                    break;
                default:
                    // Any other type throws here, before any request is sent.
                    throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "{0} is not supported in {1}", submitTransaction.TransactionType, nameof(this.SubmitTransactionAsync)));
            }

            PaymentResponse response = await this.SendRequestAsync<PaymentResponse>(payload, submitTransaction.TransactionType, this.elavonSettings.TestMode, cancellationToken).ConfigureAwait(false);
            if (response.ErrorCode.IsNotBlank())
            {
                return new SubmitTransactionResult
                {
                    Success = false,
                    ResponseMessages = CreateErrorMessage(response)
                };
            }

            // Success needs result code "0". A missing approval code or transaction id becomes an
            // empty string, so these fields are never null.
            SubmitTransactionResult result = new SubmitTransactionResult
            {
                Success = response.ResultCode == "0",
                ResponseNumber = response.ApprovalCode ?? string.Empty,
                ResponseToken = response.TransactionId ?? string.Empty,
            };

            // Runs after the result is built, so the tokenization utilities get both the card
            // number and the finished result.
            this.tokenExUtilities.SetPciToken(submitTransaction.CreditCard.CardNumber, result);

            return result;
        }

        /// <summary>
        /// Builds one message as Name(Code): Message. For example, ErrorName "Invalid", ErrorCode
        /// "4000" and ErrorMessage "Bad card" give "Invalid(4000): Bad card".
        /// </summary>
        private static List<string> CreateErrorMessage(Response response)
        {
            List<string> list = new List<string>();
            list.Add(string.Concat(response.ErrorName, "(", response.ErrorCode, "): ", response.ErrorMessage));
            return list;
        }

        /// <summary>
        /// Posts an XML payload and parses the reply into T. The Response constraint lets callers
        /// read the error fields on any reply type.
        /// </summary>
        private async Task<T> SendRequestAsync<T>(string data, TransactionType transactionType, bool testMode, CancellationToken cancellationToken)
            where T : Response
        {
            // Picks the gateway per call from the testMode argument, unlike the 3-D Secure
            // address, which is fixed at construction.
            Uri gatewayUrl = testMode ? Constants.TestGatewayUrl : Constants.ProductionGatewayUrl;
            HttpClient httpClient = this.httpClientProvider.GetHttpClient(gatewayUrl, null);

            // The XML is sent as the single form field "xmldata", URL-encoded.
            string newPayload = "xmldata=" + WebUtility.UrlEncode(data);
            // Form encoding matches the single xmldata field built above.
            HttpContent httpContent = new StringContent(newPayload, Encoding.UTF8, "application/x-www-form-urlencoded");

            using (HttpRequestMessage message = new HttpRequestMessage())
            {
                // The tokenization utilities receive the message and the gateway URL, and the URL
                // they return is the one actually posted to. This runs before the method and
                // content are assigned.
                message.RequestUri = new Uri(
                    this.tokenExUtilities.SetUpTokenExIfNecessary(message, gatewayUrl.ToString(), transactionType),
                    UriKind.Absolute);

                message.Method = HttpMethod.Post;
                message.Version = HttpVersion.Version11;
                message.Content = httpContent;

                HttpResponseMessage response = await httpClient.SendAsync(message, cancellationToken).ConfigureAwait(false);
                // The body is read before the status check so a failure message can include it.
                string data2 = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    // Tags are stripped from the body so the message carries only text. For
                    // example, "<b>Declined</b>" becomes "Declined".
                    throw new SubmitTransactionException(string.Format(CultureInfo.InvariantCulture, "Elavon Request Error: \nStatus Code = {0}\nReason = {1}\n Response = {2}", response.StatusCode, response.ReasonPhrase, Regex.Replace(data2, "<[^>]*>", string.Empty)), response);
                }

                // A successful body is parsed into T. Gateway-level errors come back as error
                // fields on T, which the callers check.
                return data2.ConvertPayloadToModel<T>();
            }
        }

        /// <summary>
        /// The first 3-D Secure step. If the lookup reports a method URL, the result holds a hidden
        /// auto-posting page for that URL. Otherwise authentication runs straight away. Any error
        /// marks the result rejected.
        /// </summary>
        public ThreeDSResponse Initiate3DSLookupAndAuthentication(ThreeDSInfoTransaction request)
        {
            ThreeDSResponse response = this.Make3DSLookupCall(request);

            // A lookup error ends the flow here, so authentication is never attempted.
            if (response != null && response.Error != null)
            {
                LogHelper.For(this).Error("Elavon 3DS lookup failed: " + JsonConvert.SerializeObject(response.Error));
                response.Rejected = true;
                return response;
            }

            // No method URL means the method step is skipped and authentication runs now.
            if (response.ThreeDsMethodUrl == null)
            {
                response = this.Make3DSAuthenticationCall(request, response);
                if (response != null && response.Error != null)
                {
                    LogHelper.For(this).Error("Elavon 3DS authentication failed: " + JsonConvert.SerializeObject(response.Error));
                    response.Rejected = true;
                }
            }
            else
            {
                response.MessageId = request.MessageId;
                // The page submits its only form on load, posting threeDSMethodData to the method
                // URL. It is marked hidden and not a challenge.
                response.Iframe = "<html><body onload='document.forms[0].submit()'>\r\n<form method=POST action='" + response.ThreeDsMethodUrl + "'>\r\n<input type=hidden name='threeDSMethodData' value='" + response.ThreeDsMethodData + "'></form></body></html>";
                response.IframeIsHidden = true;
                response.IframeIsChallenge = false;
            }

            return response;
        }

        /// <summary>
        /// Runs the lookup again on this request and then always authenticates. It is used after
        /// the method step instead of waiting for a method URL.
        /// </summary>
        public ThreeDSResponse Continue3DSLookupAndAuthentication(ThreeDSInfoTransaction request)
        {
            ThreeDSResponse response = this.Make3DSLookupCall(request);

            if (response != null && response.Error != null)
            {
                LogHelper.For(this).Error("Elavon 3DS lookup failed: " + JsonConvert.SerializeObject(response.Error));
                response.Rejected = true;
                return response;
            }

            // Clears the page fields so the result shows no page unless authentication builds a
            // challenge.
            response.IframeIsChallenge = false;
            response.IframeIsHidden = false;
            response.Iframe = null;
            response = this.Make3DSAuthenticationCall(request, response);

            if (response != null && response.Error != null)
            {
                LogHelper.For(this).Error("Elavon 3DS authentication failed: " + JsonConvert.SerializeObject(response.Error));
                response.Rejected = true;
            }

            return response;
        }

        private ThreeDSResponse Make3DSLookupCall(ThreeDSInfoTransaction request)
        {
            // The issuer's ACS posts the method result back to this store address. It is built
            // from the host of the current request.
            request.ThreeDsMethodNotificationUrl = this.GetJalnotecBaseUrl() + "/api/v1/paymentauthentication/threedsnotify";
            // Posts the lookup through RestRequest, which does not check the status itself, so the
            // check follows here.
            RestResponse restResponse = this.RestRequest(this.elavonBaseUrl + "3ds2/lookup", request, TransactionType.ThreeDSecureLookupAndAuthenticate);
            // A non-success status throws with the raw reply body.
            if (!restResponse.Response.IsSuccessStatusCode)
            {
                throw new SubmitTransactionException(
                    "Request to Elavon was not successful: " + restResponse.ResponseString,
                    restResponse.Response);
            }

            // A body that deserializes to null throws a plain exception rather than a gateway
            // exception.
            var responseObject = JsonConvert.DeserializeObject<ThreeDSResponse>(restResponse.ResponseString, this.jsonSerializerSettings);
            if (responseObject == null)
            {
                throw new Exception("Deserializing response failed");
            }

            // Carries the caller's message id onto the reply so later steps stay linked to it.
            responseObject.MessageId = request.MessageId;
            // "2.1.0" is chosen only when all four version bounds are at least 210. Otherwise
            // "1.0.2" is recorded.
            string selectedProtocolVersion = ThreeDs2Supported(responseObject) ? "2.1.0" : "1.0.2";
            responseObject.AuthenticationVersion = selectedProtocolVersion;

            return responseObject;
        }

        private ThreeDSResponse Make3DSAuthenticationCall(ThreeDSInfoTransaction request, ThreeDSResponse response)
        {
            // Without version-2 support the result is rejected and no authentication request is
            // made.
            if (!ThreeDs2Supported(response))
            {
                response.Rejected = true;
                return response;
            }

            // Sets the same notification address that the lookup used, because Get3DSAuthRequest
            // copies it into the AReq.
            request.ThreeDsMethodNotificationUrl = this.GetJalnotecBaseUrl() + "/api/v1/paymentauthentication/threedsnotify";
            // The directory server's start version becomes both the recorded version and the
            // client start version. The end version stays "2.1.0".
            response.AuthenticationVersion = response.DsStartProtocolVersion;
            RestResponse restResponse = this.RestRequest(this.elavonBaseUrl + "3ds2/authenticate", Get3DSAuthRequest(request, response.AuthenticationVersion), TransactionType.ThreeDSecureLookupAndAuthenticate);
            var authResponse = JsonConvert.DeserializeObject<ThreeDSAuthResponse>(restResponse.ResponseString, this.jsonSerializerSettings);

            // A null reply or a reply error throws, carrying the description and detail of the
            // error.
            if (authResponse == null || authResponse.Error != null)
            {
                throw new SubmitTransactionException(
                    "Auth attempt error: " + authResponse?.Error.ErrorDescription + ": " +
                    authResponse?.Error.ErrorDetail, restResponse.Response);
            }

            // A missing ARes leaves the transaction id as an empty Guid and the status null. A
            // null status falls to the default rejection below.
            response.DsTransId = authResponse.ARes?.DsTransId ?? Guid.Empty;
            response.TransStatus = authResponse.ARes?.TransStatus;
            // Y and A keep the authentication value, ECI and server transaction id. C builds a
            // visible challenge page. Every other status, null included, is rejected.
            switch (response.TransStatus)
            {
                case "Y":
                case "A":
                    response.AuthenticationValue = authResponse.ARes?.AuthenticationValue;
                    response.Eci = authResponse.ARes?.Eci;
                    response.ThreeDsServerTransId = authResponse.ARes?.ThreeDsServerTransId;
                    break;

                case "C":
                    response.IframeIsHidden = false;
                    response.IframeIsChallenge = true;
                    // Posts creq to the ACS URL on load. Unlike the method page, this page is
                    // shown to the shopper.
                    response.Iframe = "<html><body onload='document.forms[0].submit()'>\r\n                            <form method=POST action='" + authResponse.ARes?.AcsUrl
                        + "'>\r\n                            <input type=hidden name='creq' value= '" + authResponse.Creq + "'></form></body></html>";
                    break;

                case "N":
                case "U":
                case "R":
                default:
                    response.Rejected = true;
                    break;
            }

            return response;
        }

        /// <summary>
        /// Takes the current HTTP request's URL and keeps only its scheme, host and port, dropping
        /// the path and query.
        /// </summary>
        private string GetJalnotecBaseUrl()
        {
            // Depends on a live HTTP context, so the 3-D Secure calls only work inside a web
            // request.
            return HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);
        }

        private static ThreeDSAuthTransaction Get3DSAuthRequest(ThreeDSInfoTransaction request, string clientStartProtocolVersion)
        {
            // Uses the request's currency code, or the site currency when none is given, to supply
            // the numeric code and decimal digits.
            IsoCurrency isoCurrency = IsoCurrency.FromCode(request.Currency ?? SiteContext.Current.CurrencyDto.CurrencyCode);

            // The expiry is the year followed by the month. The browser fields are fixed values,
            // not taken from the shopper's browser.
            return new ThreeDSAuthTransaction
            {
                MessageId = request.MessageId,
                ClientStartProtocolVersion = clientStartProtocolVersion,
                ClientEndProtocolVersion = "2.1.0",
                AReq = new ThreeDSAReq
                {
                    AcctNumber = request.AcctNumber,
                    BrowserAcceptHeader = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8",
                    BrowserColorDepth = "48",
                    BrowserJavaEnabled = true,
                    BrowserJavascriptEnabled = true,
                    BrowserLanguage = "en",
                    BrowserScreenHeight = "400",
                    BrowserScreenWidth = "600",
                    BrowserTz = "-240",
                    BrowserUserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64;rv:47.0) Gecko/20100101 Firefox/47.0",
                    CardExpiryDate = request.ExpirationYear + request.ExpirationMonth,
                    DeviceChannel = "02",
                    MessageCategory = "01",
                    MessageVersion = clientStartProtocolVersion,
                    NotificationUrl = request.ThreeDsMethodNotificationUrl,
                    PurchaseAmount = request.OrderAmount,
                    PurchaseCurrency = isoCurrency.Number,
                    PurchaseDate = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    PurchaseExponent = isoCurrency.DecimalDigits.ToString(CultureInfo.InvariantCulture),
                    ThreeDsRequestorAuthenticationInd = "01",
                    TransType = "01",
                },
            };
        }

        /// <summary>
        /// Posts JSON with basic authentication and blocks for the reply. It returns the raw
        /// response and body without checking the status.
        /// </summary>
        private RestResponse RestRequest(string url, object request, TransactionType transactionType)
        {
            // When the token gateway is in use, the account number is wrapped in triple braces, so
            // "abc" becomes "{{{abc}}}". The caller's object is changed in place and keeps the
            // wrapped value.
            if (request is ThreeDSInfoTransaction t3dsRequest)
            {
                t3dsRequest.AcctNumber = this.tokenExUtilities.UseTokenExGateway ?
                    "{{{" + t3dsRequest.AcctNumber + "}}}" : t3dsRequest.AcctNumber;
                request = t3dsRequest;
            }

            var uri = new Uri(url);
            // Basic credentials are the 3-D Secure merchant id and secret key joined by a colon,
            // ASCII-encoded, then base64-encoded in the header below.
            var credentials = Encoding.ASCII.GetBytes(this.elavonSettings.ThreeDsMerchantId + ":" + this.elavonSettings.ThreeDsSecretKey);

            HttpRequestMessage httpRequestMessage = new HttpRequestMessage
            {
                Content = new StringContent(JsonConvert.SerializeObject(request, this.jsonSerializerSettings), Encoding.UTF8, "application/json"),
                Headers =
                {
                    Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentials)),
                },
                Method = HttpMethod.Post,
                Version = HttpVersion.Version11,
            };

            // The client is chosen by the original URL, before the tokenization utilities can
            // return a different one.
            HttpClient httpClient = this.httpClientProvider.GetHttpClient(uri, null);
            httpRequestMessage.RequestUri = new Uri(
                this.tokenExUtilities.SetUpTokenExIfNecessary(httpRequestMessage, url, transactionType),
                UriKind.Absolute);

            // Blocks on the send and then on reading the body. No cancellation token is used.
            HttpResponseMessage httpResponseMessage = httpClient.SendAsync(httpRequestMessage).GetAwaiter().GetResult();

            string httpResponseString = httpResponseMessage.Content.ReadAsStringAsync().GetAwaiter().GetResult();

            RestResponse restResponse = new RestResponse
            {
                Response = httpResponseMessage,
                ResponseString = httpResponseString,
            };

            return restResponse;
        }

        /// <summary>
        /// True only when the directory server and ACS start and end versions all reach 2.1.0.
        /// </summary>
        private static bool ThreeDs2Supported(ThreeDSResponse response)
        {
            // A version missing from the reply stays 0, which alone makes the result false.
            int dsVersionStart = 0, dsVersionEnd = 0, acsVersionStart = 0, acsVersionEnd = 0;
            if (response.DsStartProtocolVersion != null)
            {
                // Dots are removed before parsing: "2.1.0" gives 210 and "1.0.2" gives 102.
                // Comparing against 210 then works as a version comparison.
                dsVersionStart = Convert.ToInt16(response.DsStartProtocolVersion.Replace(".", string.Empty));
            }

            if (response.DsEndProtocolVersion != null)
            {
                dsVersionEnd = Convert.ToInt16(response.DsEndProtocolVersion.Replace(".", string.Empty));
            }

            if (response.AcsStartProtocolVersion != null)
            {
                acsVersionStart = Convert.ToInt16(response.AcsStartProtocolVersion.Replace(".", string.Empty));
            }

            if (response.AcsEndProtocolVersion != null)
            {
                acsVersionEnd = Convert.ToInt16(response.AcsEndProtocolVersion.Replace(".", string.Empty));
            }

            // All four bounds must pass. For example, 210, 220, 210 and 102 fail because of the
            // last one.
            return
                (dsVersionStart >= 210 &&
                dsVersionEnd >= 210 &&
                acsVersionStart >= 210 &&
                acsVersionEnd >= 210);
        }
    }
}
