/*
 * Submits card payments and manages stored card profiles through the Orbital SOAP gateway, and
 * runs 3-D Secure authentication through a separate JSON service reached by orbitalClient.
 * SubmitTransaction picks a request builder by transaction type, sends the request through a fresh
 * SOAP client from GetClient, and turns the returned status codes into a SubmitTransactionResult
 * in GetSubmitTransactionResult. The profile fetch, add and delete calls send the connection
 * username, password, merchant and bin with each request and treat procStatus "0" as success. For
 * 3-D Secure, AddPaymentAuthentication runs Initiate3DSecure and then Authenticate3DSecure on one
 * result object, which carries the correlation id and error state between them. The shared
 * settings object is read by every builder and by GetClient, so a website override applied in
 * SubmitTransaction changes the endpoint and credentials they use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Jalnotec.Common;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PaymentGateway.Orbital.Models;
using Jalnotec.PaymentGateway.Orbital.PaymentechGateway;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Net.Http.Headers;


namespace Jalnotec.PaymentGateway.Orbital
{
    [DependencyName("Orbital")]
    public class PaymentGatewayOrbital : PaymentGatewayBase
    {
        /// <summary>
        /// Upper bound, in seconds, on how long Authenticate3DSecure keeps retrying while the
        /// service answers 503 Service Unavailable.
        /// </summary>
        private const int WaitForAuthenticationSeconds = 15;
        /// <summary>
        /// Pause between those retries. With the 15 second bound this allows roughly thirty
        /// attempts, fewer when each request itself takes time.
        /// </summary>
        private const int RetryAuthenticationDelayMilliseconds = 500;

        private readonly OrbitalSettings orbitalSettings;
        private readonly ITokenExUtilities tokenExUtilities;
        private readonly IOrbitalClient orbitalClient;
        private readonly IHttpContextAccessor httpContextAccessor;

        private readonly string base3DSecureUrl;

        /// <summary>
        /// Stored profiles are offered only when tokenization is enabled in settings, so callers
        /// should check this before using the profile methods.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles => this.orbitalSettings.PaymentTokenizationEnabled;

        public override bool Supports3DSecure => true;

        /// <summary>
        /// 3-D Secure is always reported as supported, but it is required only when Enable3DSecure
        /// is set; the same flag decides whether AddPaymentAuthentication does any work.
        /// </summary>
        public override bool RequiresAuthentication => this.orbitalSettings.Enable3DSecure;

        /// <summary>
        /// Failed responses whose respCode appears in this list are flagged as connection errors in
        /// GetSubmitTransactionResult. The list is public and mutable, so entries can be added at
        /// run time.
        /// </summary>
        public List<string> ConnectionIssueResponseCodes = new List<string>
        {
            "19",
            "98",
            "99",
            "L2"
        };

        /// <summary>
        /// All four dependencies are stored as given, and the 3-D Secure base URL is fixed here
        /// from the settings current at construction.
        /// </summary>
        public PaymentGatewayOrbital(OrbitalSettings orbitalSettings, ITokenExUtilities tokenExUtilities, IOrbitalClient orbitalClient, IHttpContextAccessor httpContextAccessor)
        {
            this.orbitalSettings = orbitalSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.orbitalClient = orbitalClient;
            this.httpContextAccessor = httpContextAccessor;

            // The 3-D Secure base URL is built once, at construction, from the Live and MerchantId
            // values in effect at that moment. A website override applied later in
            // SubmitTransaction does not change it.
            // App setting PaymentGateway.Orbital3DSecure.Url points it elsewhere (e.g. a local stand-in).
            var threeDSecureService = Jalnotec.Common.Providers.AppSettingProvider.Current["PaymentGateway.Orbital3DSecure.Url"] ?? "https://paymentsvcs.com/api/rest/version/62";
            // Example: a settings value that is not live with MerchantId "12345" gives
            // ".../merchant/TEST12345/order/"; results append their own order part to this base.
            this.base3DSecureUrl = $"{threeDSecureService}/merchant/{Get3DSecureMerchantId(this.orbitalSettings.Live, this.orbitalSettings.MerchantId)}/order/";
        }

        /// <summary>
        /// The steps run in a set order: apply the website override, normalize the expiry year,
        /// build the client and request, send synchronously, then attach the PCI token to the
        /// result.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // This must run before GetClient and the request builders, because both read Live, the
            // URLs and the credentials from the same settings object.
            if (parameter.WebsiteId.HasValue)
            {
                this.orbitalSettings.OverrideCurrentWebsite(parameter.WebsiteId.Value);
            }

            if (parameter.CreditCard != null)
            {
                // A two-digit year is widened with the invariant calendar, so 27 becomes 2027; a
                // year that already has four digits is kept. This matters because ccExp is built
                // by concatenating year and month.
                parameter.CreditCard.ExpirationYear = parameter.CreditCard.ExpirationYear.ToString().Length == 2
                    ? DateTime.ParseExact(parameter.CreditCard.ExpirationYear.ToString(), "yy", CultureInfo.InvariantCulture).Year
                    : parameter.CreditCard.ExpirationYear;
            }

            SubmitTransactionResult submitTransactionResult;
            // The client is created once per call and reused only inside this switch; its setup
            // depends on the transaction type.
            var client = this.GetClient(parameter.TransactionType);
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:
                    var newOrderRequest = this.GetAuthorizationTransaction(parameter);
                    // Authorization and Sale share one request builder and differ only in
                    // transType: "A" for Authorization and "AC" for Sale, set after the builder so
                    // it takes precedence.
                    newOrderRequest.transType = parameter.TransactionType == TransactionType.Authorization ? "A" : "AC";
                    var newOrderResponse = client.NewOrderAsync(newOrderRequest).GetAwaiter().GetResult().@return;

                    // Success and the connection error flag both depend on procStatus and
                    // respCode; the authorization code becomes ResponseNumber and txRefNum becomes
                    // ResponseToken, which later capture, void and refund calls send back as
                    // OriginalRequestToken.
                    submitTransactionResult = this.GetSubmitTransactionResult(
                        newOrderResponse.procStatus,
                        newOrderResponse.respCode,
                        newOrderResponse.authorizationCode,
                        newOrderResponse.txRefNum,
                        newOrderResponse.procStatusMessage);
                    break;
                case TransactionType.Capture:
                    var markForCaptureRequest = this.GetCaptureTransaction(parameter);
                    var markForCaptureResponse = client.MarkForCaptureAsync(markForCaptureRequest).GetAwaiter().GetResult().@return;

                    // The capture response is read without respCode or authorization code, so
                    // success depends on procStatus alone, and IsConnectionError is never set
                    // because an empty code is not in the list.
                    submitTransactionResult = this.GetSubmitTransactionResult(
                        markForCaptureResponse.procStatus,
                        string.Empty,
                        string.Empty,
                        markForCaptureResponse.txRefNum,
                        markForCaptureResponse.procStatusMessage);
                    break;
                case TransactionType.Void:
                    var reversalRequest = this.GetVoidTransaction(parameter);
                    var reversalResponse = client.ReversalAsync(reversalRequest).GetAwaiter().GetResult().@return;

                    submitTransactionResult = this.GetSubmitTransactionResult(
                        reversalResponse.procStatus,
                        reversalResponse.respCode,
                        string.Empty,
                        reversalResponse.txRefNum,
                        reversalResponse.procStatusMessage);
                    break;
                case TransactionType.Credit:
                    var refundRequest = this.GetRefundTransaction(parameter);
                    // A refund is sent as a new order whose transType is "R", so its response has
                    // the same fields as an authorization.
                    var refundResponse = client.NewOrderAsync(refundRequest).GetAwaiter().GetResult().@return;

                    submitTransactionResult = this.GetSubmitTransactionResult(
                        refundResponse.procStatus,
                        refundResponse.respCode,
                        refundResponse.authorizationCode,
                        refundResponse.txRefNum,
                        refundResponse.procStatusMessage);
                    break;
                default:
                    // Any other transaction type throws before a request is sent.
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            // The card number is null when the payment used a stored profile instead of a card,
            // and it is passed on as null in that case.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, submitTransactionResult);

            return submitTransactionResult;
        }

        /// <summary>
        /// Builds the shared result for every SubmitTransaction branch from the raw response
        /// fields.
        /// </summary>
        private SubmitTransactionResult GetSubmitTransactionResult(string procStatus, string respCode, string authorizationCode, string txRefNum, string procStatusMessage)
        {
            // Example: procStatus "0" with respCode "00" or empty succeeds; procStatus "0" with
            // respCode "05" fails, as does any procStatus other than "0" whatever the respCode.
            var submitTransactionResult = new SubmitTransactionResult
            {
                Success = procStatus == "0" && (string.IsNullOrEmpty(respCode) || respCode == "00"),
                ResponseNumber = authorizationCode,
                ResponseToken = txRefNum
            };
            if (!submitTransactionResult.Success)
            {
                // On failure the gateway status message is the single response message, even when
                // it is null or empty.
                submitTransactionResult.ResponseMessages.Add(procStatusMessage);
                if (this.ConnectionIssueResponseCodes.Contains(respCode))
                {
                    submitTransactionResult.IsConnectionError = true;
                }
            }

            return submitTransactionResult;
        }

        /// <summary>
        /// Looks up a saved profile by its customer reference number; a procStatus other than "0"
        /// leaves Success false and PaymentProfile unset without raising.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            var requestElement = new ProfileFetchElement
            {
                orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
                orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,
                merchantID = this.orbitalSettings.MerchantId,
                bin = this.orbitalSettings.Bin,
                customerRefNum = parameter.PaymentProfileId
            };
            var responseElement = this.GetClient(TransactionType.GetPaymentProfile).ProfileFetchAsync(requestElement).GetAwaiter().GetResult().@return;
            var result = new GetStoredPaymentProfileResult();
            if (responseElement.procStatus == "0")
            {
                result.Success = true;
                // The profile id, masked card number and expiry are copied exactly as the gateway
                // returned them.
                result.PaymentProfile = new PaymentProfileDto { PaymentProfileId = responseElement.customerRefNum, MaskedCardNumber = responseElement.ccAccountNum, Expiration = responseElement.ccExp };
            }

            return result;
        }

        /// <summary>
        /// Normalizes a two-digit expiry year the same way SubmitTransaction does, then always
        /// creates a new profile; no update path is taken here.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            parameter.CreditCard.ExpirationYear = parameter.CreditCard.ExpirationYear.ToString().Length == 2
                ? DateTime.ParseExact(parameter.CreditCard.ExpirationYear.ToString(), "yy", CultureInfo.InvariantCulture).Year
                : parameter.CreditCard.ExpirationYear;

            return this.CreateNewProfile(parameter);
        }

        /// <summary>
        /// Sends a profile change for the reference in CustomerProfileId, with the same name,
        /// address and card fields that CreateNewProfile sends.
        /// </summary>
        protected virtual StorePaymentProfileResult UpdateProfile(StorePaymentProfileParameter parameter)
        {
            var requestElement = new ProfileChangeElement
            {
                orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
                orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,
                merchantID = this.orbitalSettings.MerchantId,
                bin = this.orbitalSettings.Bin,

                customerName = (parameter.BillToAddress.FirstName + " " + parameter.BillToAddress.LastName).Truncate(30),
                customerAddress1 = parameter.BillToAddress.Address1,
                customerAddress2 = parameter.BillToAddress.Address2,
                customerCity = parameter.BillToAddress.City,
                customerState = parameter.BillToAddress.State,
                customerZIP = parameter.BillToAddress.PostalCode,
                customerEmail = parameter.BillToAddress.Email,
                customerPhone = parameter.BillToAddress.Phone,
                customerAccountType = "CC",
                ccAccountNum = this.tokenExUtilities.UseTokenExGateway ? "{{{" + parameter.CreditCard.CardNumber + "}}}" : parameter.CreditCard.CardNumber,
                ccExp = parameter.CreditCard.ExpirationYear + parameter.CreditCard.ExpirationMonth.ToString("00")
            };

            // A missing CustomerProfileId is sent as an empty string, not null.
            requestElement.customerRefNum = parameter.CustomerProfileId ?? string.Empty;

            var responseElement = this.GetClient(TransactionType.StorePaymentProfile).ProfileChangeAsync(requestElement).GetAwaiter().GetResult().@return;

            // The gateway reference number serves as both the customer and the payment profile id.
            return new StorePaymentProfileResult
            {
                Success = responseElement.procStatus == "0",
                CustomerProfileId = responseElement.customerRefNum,
                PaymentProfileId = responseElement.customerRefNum
            };
        }

        /// <summary>
        /// Adds a new gateway profile from the billing address and card. The name is first and last
        /// name joined by a space and passed through Truncate with length 30.
        /// </summary>
        protected virtual StorePaymentProfileResult CreateNewProfile(StorePaymentProfileParameter parameter)
        {
            var requestElement = new ProfileAddElement
            {
                orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
                orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,
                merchantID = this.orbitalSettings.MerchantId,
                bin = this.orbitalSettings.Bin,

                customerName = (parameter.BillToAddress.FirstName + " " + parameter.BillToAddress.LastName).Truncate(30),
                customerAddress1 = parameter.BillToAddress.Address1,
                customerAddress2 = parameter.BillToAddress.Address2,
                customerCity = parameter.BillToAddress.City,
                customerState = parameter.BillToAddress.State,
                customerZIP = parameter.BillToAddress.PostalCode,
                customerEmail = parameter.BillToAddress.Email,
                customerPhone = parameter.BillToAddress.Phone,
                customerAccountType = "CC",
                ccAccountNum = this.tokenExUtilities.UseTokenExGateway ? "{{{" + parameter.CreditCard.CardNumber + "}}}" : parameter.CreditCard.CardNumber,
                ccExp = parameter.CreditCard.ExpirationYear + parameter.CreditCard.ExpirationMonth.ToString("00"),

                customerProfileFromOrderInd = "A",
                customerProfileOrderOverideInd = "NO"
            };

            // The call is synchronous; GetResult blocks until the SOAP response arrives, and a
            // transport failure surfaces as an exception, not as Success false.
            var responseElement = this.GetClient(TransactionType.StorePaymentProfile).ProfileAddAsync(requestElement).GetAwaiter().GetResult().@return;

            // CustomerProfileId is always the fixed text "Orbital"; only PaymentProfileId carries
            // the gateway reference that GetStoredPaymentProfile and RemoveStoredPaymentProfile
            // later take as PaymentProfileId.
            return new StorePaymentProfileResult
            {
                Success = responseElement.procStatus == "0",
                CustomerProfileId = "Orbital",
                PaymentProfileId = responseElement.customerRefNum
            };
        }

        /// <summary>
        /// Deletes the profile named by PaymentProfileId; the result carries only the success flag
        /// and no gateway message.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            var requestElement = new ProfileDeleteElement
            {
                orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
                orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,
                merchantID = this.orbitalSettings.MerchantId,
                bin = this.orbitalSettings.Bin,
                customerRefNum = parameter.PaymentProfileId
            };
            var responseElement = this.GetClient(TransactionType.RemovePaymentProfile).ProfileDeleteAsync(requestElement).GetAwaiter().GetResult().@return;

            return new RemoveStoredPaymentProfileResult
            {
                Success = responseElement.procStatus == "0"
            };
        }

        /// <summary>
        /// Copies the ship-to address into the destination AVS fields. Each value is passed through
        /// Truncate with its field length, 28 for the second address line, and shipToAddress must
        /// not be null.
        /// </summary>
        protected virtual void SetShipTo(NewOrderRequestElement requestElement, CreditCardAddressDto shipToAddress)
        {
            requestElement.avsDestName = (shipToAddress.FirstName + " " + shipToAddress.LastName).Truncate(30);
            requestElement.avsDestAddress1 = shipToAddress.Address1.Truncate(30);
            requestElement.avsDestAddress2 = shipToAddress.Address2.Truncate(28);
            requestElement.avsDestCity = shipToAddress.City.Truncate(20);
            requestElement.avsDestState = shipToAddress.State.Truncate(2);
            requestElement.avsDestZip = shipToAddress.PostalCode.Truncate(10);
            requestElement.avsDestCountryCode = shipToAddress.Country.Truncate(2);
            requestElement.avsDestPhoneNum = shipToAddress.Phone.Truncate(14);
        }

        /// <summary>
        /// Copies the billing address into the AVS fields. The same lengths are used as for
        /// ship-to, except the second address line, which allows 30.
        /// </summary>
        protected virtual void SetBillTo(NewOrderRequestElement requestElement, CreditCardAddressDto billToAddress, CreditCardDto creditCard)
        {
            // The card holder name wins when present; otherwise first and last name from the
            // billing address are used. A null creditCard falls back to the address name.
            requestElement.avsName = (string.IsNullOrEmpty(creditCard?.CardHolderName) ? (billToAddress.FirstName + " " + billToAddress.LastName) : creditCard.CardHolderName).Truncate(30);
            requestElement.avsAddress1 = billToAddress.Address1.Truncate(30);
            requestElement.avsAddress2 = billToAddress.Address2.Truncate(30);
            requestElement.avsCity = billToAddress.City.Truncate(20);
            requestElement.avsState = billToAddress.State.Truncate(2);
            requestElement.avsZip = billToAddress.PostalCode.Truncate(10);
            requestElement.avsCountryCode = billToAddress.Country.Truncate(2);
            requestElement.avsPhone = billToAddress.Phone.Truncate(14);
        }

        /// <summary>
        /// Sets amount, card data and profile reference on a new order request; called only for
        /// authorizations and sales.
        /// </summary>
        protected virtual void SetPaymentInformation(NewOrderRequestElement requestElement, SubmitTransactionParameter parameter)
        {
            // The currency code is only validated against the registry and is not copied into the
            // request; an unknown code throws before any field is set.
            if (!Core.Plugins.CurrencyConverter.CurrencyRegistry.TryGet(parameter.CurrencyCode, out _))
            {
                throw new ArgumentException("Not valid currency code!");
            }

            // The amount is sent in minor units, truncated toward zero: 19.99 becomes "1999", and
            // 12.345 becomes "1234".
            requestElement.amount = ((int)(parameter.Amount * 100)).ToString();

            if (parameter.CreditCard != null)
            {
                requestElement.ccExp = parameter.CreditCard.ExpirationYear + parameter.CreditCard.ExpirationMonth.ToString("00");
                // The card number and security code pass through GetTokenExValue, which gets a
                // different second argument for each.
                requestElement.ccAccountNum = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber, false);
                // With BypassCvv set, no verification value is sent at all.
                requestElement.ccCardVerifyNum = parameter.BypassCvv ? null : this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true);
            }

            // A stored profile reference is added when present, whether or not card data was also
            // set above.
            if (!string.IsNullOrEmpty(parameter.PaymentProfileId))
            {
                requestElement.useCustomerRefNum = parameter.PaymentProfileId;
            }
        }

        /// <summary>
        /// Fills in, in order, the base order fields, payment data, ship-to, bill-to and then the
        /// 3-D Secure fields. ShipToAddress and BillToAddress must be present; with 3-D Secure
        /// enabled, CreditCard and ThreeDs must be present as well.
        /// </summary>
        protected virtual NewOrderRequestElement GetAuthorizationTransaction(SubmitTransactionParameter parameter)
        {
            var requestElement = this.GetNewOrderRequest(parameter);
            this.SetPaymentInformation(requestElement, parameter);

            this.SetShipTo(requestElement, parameter.ShipToAddress);
            this.SetBillTo(requestElement, parameter.BillToAddress, parameter.CreditCard);

            if (this.orbitalSettings.Enable3DSecure)
            {
                // The ECI value is sent only for version "2"; ParseThreeDsDto reports "2" only
                // when the service answered version 3DS2.
                if (parameter.ThreeDs.AuthenticationVersion == "2")
                {
                    requestElement.authenticationECIInd = parameter.ThreeDs.AcsEci;
                }

                // Card types are matched by exact name ignoring case, so a type such as "Visa
                // Debit" does not match here, though PopulateAdditionalNewOrderRequestParameters
                // treats it as Visa.
                if (parameter.CreditCard.CardType.EqualsIgnoreCase("VISA"))
                {
                    requestElement.verifyByVisaCAVV = parameter.ThreeDs.AuthenticationToken;
                    if (parameter.ThreeDs.AuthenticationVersion == "1")
                    {
                        // For version 1 the directory server transaction id is sent as the XID in
                        // Guid text form.
                        requestElement.verifyByVisaXID = parameter.ThreeDs.DsTransId.ToString();
                    }
                }
                else if (parameter.CreditCard.CardType.EqualsIgnoreCase("MASTERCARD"))
                {
                    if (parameter.ThreeDs.AuthenticationVersion == "2")
                    {
                        // An empty GUID, which ParseThreeDsDto produces when the response has no
                        // dsTransactionId, is sent as null so the field stays empty.
                        requestElement.mcDirectoryTransID = Guid.Empty.Equals(parameter.ThreeDs.DsTransId) ? null : parameter.ThreeDs.DsTransId.ToString();
                    }

                    // The protocol field carries the version text "1" or "2" as given in ThreeDs;
                    // the two fixed "N" flags below are sent for every Mastercard authentication.
                    requestElement.mcProgramProtocol = parameter.ThreeDs.AuthenticationVersion;
                    requestElement.mcSecureCodeAAV = parameter.ThreeDs.AuthenticationToken;
                    requestElement.scaMerchantInitiatedTransaction = "N";
                    requestElement.scaRecurringPayment = "N";
                }
                else if (parameter.CreditCard.CardType.EqualsIgnoreCase("AMERICAN EXPRESS"))
                {
                    requestElement.axAEVV = parameter.ThreeDs.AuthenticationToken;
                    // Version 2 Amex and Discover transactions add their program codes, "ASK" and
                    // "DPB"; for Discover nothing else is added.
                    if (parameter.ThreeDs.AuthenticationVersion == "2")
                    {
                        requestElement.pymtBrandProgramCode = "ASK";
                    }
                }
                else if (parameter.CreditCard.CardType.EqualsIgnoreCase("DISCOVER"))
                {
                    if (parameter.ThreeDs.AuthenticationVersion == "2")
                    {
                        requestElement.pymtBrandProgramCode = "DPB";
                    }
                }
            }

            return requestElement;
        }

        /// <summary>
        /// Capture refers to the original transaction through OriginalRequestToken and sends the
        /// amount in minor units, truncated like the authorization amount.
        /// </summary>
        protected virtual MarkForCaptureElement GetCaptureTransaction(SubmitTransactionParameter parameter) =>
            new MarkForCaptureElement
            {
                txRefNum = parameter.OriginalRequestToken,
                amount = ((int)(parameter.Amount * 100)).ToString(),
                orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
                orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,
                merchantID = this.orbitalSettings.MerchantId,
                bin = this.orbitalSettings.Bin,
                terminalID = this.orbitalSettings.TerminalId,
                orderID = parameter.ReferenceNumber
            };

        /// <summary>
        /// Void sends the original reference with index "0" and the amount in minor units as the
        /// adjusted amount; onlineReversalInd is fixed to "N".
        /// </summary>
        protected virtual ReversalElement GetVoidTransaction(SubmitTransactionParameter parameter) => new ReversalElement
        {
            orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
            orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,
            merchantID = this.orbitalSettings.MerchantId,
            bin = this.orbitalSettings.Bin,
            terminalID = this.orbitalSettings.TerminalId,

            txRefNum = parameter.OriginalRequestToken,
            txRefIdx = "0",

            adjustedAmount = ((int)(parameter.Amount * 100)).ToString(),
            orderID = parameter.ReferenceNumber,
            onlineReversalInd = "N"
        };

        /// <summary>
        /// Builds a refund from the base order fields plus the original reference. No card or
        /// profile data is added, so the gateway locates the payment by txRefNum.
        /// </summary>
        protected virtual NewOrderRequestElement GetRefundTransaction(SubmitTransactionParameter parameter)
        {
            var requestElement = this.GetNewOrderRequest(parameter);
            // Setting transType here is required; the base request from GetNewOrderRequest has
            // none.
            requestElement.transType = "R";
            requestElement.amount = ((int)(parameter.Amount * 100)).ToString();
            requestElement.txRefNum = parameter.OriginalRequestToken;
            return requestElement;
        }

        /// <summary>
        /// Builds the fields common to authorizations, sales and refunds: credentials, merchant,
        /// bin, terminal, industry type "EC" and the order reference number.
        /// </summary>
        protected virtual NewOrderRequestElement GetNewOrderRequest(SubmitTransactionParameter parameter)
        {
            var requestElement = new NewOrderRequestElement
            {
                orbitalConnectionUsername = this.orbitalSettings.ConnectionUsername,
                orbitalConnectionPassword = this.orbitalSettings.ConnectionPassword,

                merchantID = this.orbitalSettings.MerchantId,
                bin = this.orbitalSettings.Bin,
                terminalID = this.orbitalSettings.TerminalId,
                industryType = "EC",

                orderID = parameter.ReferenceNumber
            };

            // Runs last so overrides see the finished base request.
            this.PopulateAdditionalNewOrderRequestParameters(requestElement, parameter);

            return requestElement;
        }

        /// <summary>
        /// Sets card brand extras from the lower-cased card type; with no card or no card type the
        /// request is left unchanged.
        /// </summary>
        protected virtual void PopulateAdditionalNewOrderRequestParameters(NewOrderRequestElement newOrderRequest, SubmitTransactionParameter parameter)
        {
            var cardType = parameter.CreditCard?.CardType?.ToLower();
            if (cardType == null)
            {
                return;
            }

            // Any type containing "visa", or exactly "discover" or "chasenet", marks the
            // verification value as present with "1". This is set even when BypassCvv later leaves
            // the value null.
            if (cardType.Contains("visa") || cardType == "discover" || cardType == "chasenet")
            {
                newOrderRequest.ccCardVerifyPresenceInd = "1";
            }

            // Types containing "international maestro" get brand "IM".
            if (cardType.Contains("international maestro"))
            {
                newOrderRequest.cardBrand = "IM";
            }
        }

        /// <summary>
        /// Chooses the live or sandbox URL from the current settings, so a website override must
        /// already be applied.
        /// </summary>
        protected virtual PaymentechGatewayPortTypeClient GetClient(TransactionType transactionType)
        {
            // A new client and binding are built for every call. BasicHttpBinding with transport
            // security requires an HTTPS endpoint; a plain http address (a local stand-in) takes none.
            var uri = new System.ServiceModel.EndpointAddress(this.orbitalSettings.Live ? this.orbitalSettings.LiveUrl : this.orbitalSettings.SandboxUrl);
            var soap = new System.ServiceModel.BasicHttpBinding(uri.Uri.Scheme == Uri.UriSchemeHttp ? System.ServiceModel.BasicHttpSecurityMode.None : System.ServiceModel.BasicHttpSecurityMode.Transport);
            var client = new PaymentechGatewayPortTypeClient(soap, uri);

            // The transaction type is passed so the token setup can depend on it; the method adds
            // nothing else.
            this.tokenExUtilities.SetUpTokenExIfNecessary(client, transactionType);

            return client;
        }

        /// <summary>
        /// Returns the initial result unchanged when 3-D Secure is disabled; otherwise initiation
        /// must come before payer authentication because it sets the correlation id.
        /// </summary>
        public override AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter)
        {
            var result = new AddPaymentAuthenticationResult(parameter.TransactionId, parameter.WebOrderNumber, this.base3DSecureUrl);

            if (!this.orbitalSettings.Enable3DSecure)
            {
                return result;
            }

            // call INITIATE_AUTHENTICATION
            this.Initiate3DSecure(parameter, result);

            // call AUTHENTICATE_PAYER
            if (result.ResultCode == ResultCode.Success && !result.Overridden)
            {
                // Runs only when initiation neither recorded an error nor set Overridden; an
                // overridden result skips payer authentication and lets the payment continue.
                this.Authenticate3DSecure(parameter, result);
            }

            return result;
        }

        /// <summary>
        /// Reads the current state of the authentication order at result.Url and accepts only the
        /// results PENDING and SUCCESS.
        /// </summary>
        public override GetPaymentAuthenticationResult GetPaymentAuthentication(GetPaymentAuthenticationParameter parameter)
        {
            var result = new GetPaymentAuthenticationResult(parameter.TransactionId, parameter.WebOrderNumber, this.base3DSecureUrl);

            // The empty relative address leaves the target to the URL passed to DoRequest.
            using (var httpRequest = new HttpRequestMessage(HttpMethod.Get, string.Empty))
            {
                var response = this.orbitalClient.DoRequest(result.Url, httpRequest);
                var (parsedResponse, parseError) = ParseResponse(response);

                if (response.IsSuccessStatusCode)
                {
                    var resultType = parsedResponse?["result"]?.ToString() ?? string.Empty;
                    // A successful HTTP status with any other result, or none, falls through to
                    // the error path below.
                    if (resultType.EqualsIgnoreCase("PENDING") || resultType.EqualsIgnoreCase("SUCCESS"))
                    {
                        result.Result = resultType;
                        result.ThreeDs = ParseThreeDsDto(parsedResponse);
                        return result;
                    }
                }

                // The error path records the body error or parse error first, then the reason
                // phrase when it is not blank.
                var errorMessage = GetErrorMessage(parsedResponse, parseError);
                SetErrorResult(result, errorMessage, response.ReasonPhrase);

                return result;
            }
        }

        public override VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(VerifyPaymentAuthenticationCallbackParameter parameter)
        {
            // When SendFailed3DSecureTransactions is off, the gateway recommendation from the
            // callback is passed through unchanged.
            return !this.orbitalSettings.SendFailed3DSecureTransactions
                ? new VerifyPaymentAuthenticationCallbackResult(parameter.GatewayRecommendation)
                // Always set gateway recommendation to "PROCEED" when preference is set to allow failed 3Dsecure transaction to proceed.
                : new VerifyPaymentAuthenticationCallbackResult("PROCEED");
        }

        /// <summary>
        /// Sends INITIATE_AUTHENTICATION and leaves the result untouched only when the service
        /// reports AUTHENTICATION_AVAILABLE.
        /// </summary>
        private void Initiate3DSecure(AddPaymentAuthenticationParameter parameter, AddPaymentAuthenticationResult result)
        {
            // The new correlation id is stored on the result so Authenticate3DSecure can send the
            // same value.
            result.CorrelationId = Guid.NewGuid().ToString();

            var request = new Request3DSecure
            {
                ApiOperation = "INITIATE_AUTHENTICATION",
                CorrelationId = result.CorrelationId,
                Order = { Currency = parameter.SiteContext.CurrencyDto.CurrencyCode }
            };

            request.SourceOfFunds.Provided.Card.Number = this.tokenExUtilities.UseTokenExGateway ? "{{{" + parameter.CardNumber + "}}}" : parameter.CardNumber;
            request.Authentication.Purpose = "PAYMENT_TRANSACTION";
            request.Authentication.Channel = "PAYER_BROWSER";
            // Both protocol versions are accepted, listed with 3DS2 first.
            request.Authentication.AcceptVersions = "3DS2,3DS1";

            var authenticationStatus = string.Empty;

            var response = this.orbitalClient.DoRequest(result.Url, request);
            var (parsedResponse, parseError) = ParseResponse(response);
            // The status is read only from a successful response; any HTTP failure leaves it
            // empty, and so it is treated like an unsupported card.
            if (response.IsSuccessStatusCode)
            {
                authenticationStatus = parsedResponse["transaction"]?["authenticationStatus"]?.ToString() ?? string.Empty;
            }

            if (authenticationStatus.EqualsIgnoreCase("AUTHENTICATION_AVAILABLE"))
            {
                return;
            }

            // With SendUnsupported3DSecureTransactions set, any other outcome, including HTTP
            // failure, marks the result overridden instead of failing it.
            if (this.orbitalSettings.SendUnsupported3DSecureTransactions)
            {
                result.Overridden = true;
                return;
            }

            // A non-blank status is put before the error text, as "Authentication Status: "
            // followed by the status and the message.
            var errorMessage = GetErrorMessage(parsedResponse, parseError);
            if (authenticationStatus.IsNotBlank())
            {
                errorMessage = "Authentication Status: " + authenticationStatus + " " + errorMessage;
            }

            SetErrorResult(result, errorMessage, response.ReasonPhrase);
        }

        /// <summary>
        /// Sends AUTHENTICATE_PAYER with the stored correlation id, the order amount and currency,
        /// card data and fixed device details, and expects the gateway recommendation PROCEED.
        /// </summary>
        private void Authenticate3DSecure(AddPaymentAuthenticationParameter parameter, AddPaymentAuthenticationResult result)
        {
            var request = new Request3DSecure
            {
                ApiOperation = "AUTHENTICATE_PAYER",
                CorrelationId = result.CorrelationId,
                Authentication = { RedirectResponseUrl = httpContextAccessor.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority) + "/api/v1/paymentauthentication/callback" },
                Order =
                {
                    Currency = parameter.SiteContext.CurrencyDto.CurrencyCode,
                    Amount = parameter.OrderAmount
                }
            };

            // The service takes a two-digit year: 2027 becomes 27, while 27 is left as is.
            var expirationYear = parameter.ExpirationYear > 100 ? parameter.ExpirationYear - 2000 : parameter.ExpirationYear;
            request.SourceOfFunds.Provided.Card.Expiry.Month = parameter.ExpirationMonth.ToString();
            request.SourceOfFunds.Provided.Card.Expiry.Year = expirationYear.ToString();
            request.SourceOfFunds.Provided.Card.Number = this.tokenExUtilities.UseTokenExGateway ? "{{{" + parameter.CardNumber + "}}}" : parameter.CardNumber;

            // Device and browser details are fixed values, not taken from the buyer's request.
            request.Device = new Device
            {
                Browser = "MOZILLA",
                IpAddress = "127.0.0.1",
                BrowserDetails =
                {
                    WindowSize = "FULL_SCREEN",
                    Language = "en-us",
                    ScreenHeight = 640,
                    ScreenWidth = 480,
                    TimeZone = 273
                }
            };

            // The stopwatch starts before the first request, so the retry bound includes time
            // spent in each call.
            var stopwatch = Stopwatch.StartNew();
            var gatewayRecommendation = string.Empty;
            var errorMessage = string.Empty;
            HttpResponseMessage response;
            JObject parsedResponse;
            var parseError = string.Empty;

            // we will retry while the service is unavailable but for no over WaitForAuthenticationSeconds
            while (true)
            {
                // Each attempt resends the same request object with the same correlation id.
                response = this.orbitalClient.DoRequest(result.Url, request);
                (parsedResponse, parseError) = ParseResponse(response);
                if (response.IsSuccessStatusCode)
                {
                    gatewayRecommendation = parsedResponse?["response"]?["gatewayRecommendation"]?.ToString() ?? string.Empty;
                    // ThreeDs is filled only from a successful response, whatever the
                    // recommendation turns out to be.
                    result.ThreeDs = ParseThreeDsDto(parsedResponse);
                    break;
                }

                // Only 503 responses are retried; any other failure, or a 503 after the time
                // bound, stops at once with the parsed error text.
                if (response.StatusCode != HttpStatusCode.ServiceUnavailable || stopwatch.Elapsed.TotalSeconds >= WaitForAuthenticationSeconds)
                {
                    errorMessage = GetErrorMessage(parsedResponse, parseError);
                    break;
                }

                Thread.Sleep(RetryAuthenticationDelayMilliseconds);
            }

            // PROCEED leaves the result as it was and the payment can go ahead.
            if (gatewayRecommendation.EqualsIgnoreCase("PROCEED"))
            {
                return;
            }

            // SendFailed3DSecureTransactions turns any other recommendation, or a failed request,
            // into an overridden result instead of an error.
            if (this.orbitalSettings.SendFailed3DSecureTransactions)
            {
                result.Overridden = true;
                return;
            }

            // A non-blank recommendation goes before the message, as "Gateway Recommendation: "
            // followed by the recommendation and any error text.
            if (gatewayRecommendation.IsNotBlank())
            {
                errorMessage = "Gateway Recommendation: " + gatewayRecommendation + " " + errorMessage;
            }

            // response is always assigned here because the loop body runs at least once before
            // breaking.
            SetErrorResult(result, errorMessage, response.ReasonPhrase);
        }

        /// <summary>
        /// Maps the authentication section of a response into a ThreeDsDto. A null response or
        /// missing fields give empty strings, version "1" and an empty GUID. A dsTransactionId that
        /// is not in GUID form makes Guid.Parse throw.
        /// </summary>
        private static ThreeDsDto ParseThreeDsDto(JObject parsedResponse) => new ThreeDsDto
        {
            AuthenticationToken = parsedResponse?["authentication"]?["3ds"]?["authenticationToken"]?.ToString() ?? string.Empty,
            AcsEci = parsedResponse?["authentication"]?["3ds"]?["acsEci"]?.ToString() ?? string.Empty,
            AuthenticationVersion = (parsedResponse?["authentication"]?["version"]?.ToString()) == "3DS2" ? "2" : "1",
            DsTransId = (parsedResponse?["authentication"]?["3ds2"]?["dsTransactionId"]) is var token && token != null ? Guid.Parse(token.ToString()) : new Guid()
        };

        /// <summary>
        /// A parse error takes precedence; otherwise an "error" node, matched ignoring case, gives
        /// "field: explanation". With neither, the message is empty.
        /// </summary>
        private static string GetErrorMessage(JObject parsedResponse, string parseError)
        {
            var errorMessage = string.Empty;
            if (parseError.IsNotBlank())
            {
                errorMessage = parseError;
            }
            else if (parsedResponse != null)
            {
                parsedResponse.TryGetValue("error", StringComparison.OrdinalIgnoreCase, out var errorNode);
                if (errorNode != null)
                {
                    errorMessage = $"{errorNode["field"]}: {errorNode["explanation"]}";
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Marks the result as a submission error and always adds the message, even when it is
        /// empty, so the result has at least one message.
        /// </summary>
        private static void SetErrorResult(ResultBase result, string message, string reasonPhrase)
        {
            result.ResultCode = ResultCode.Error;
            result.SubCode = SubCode.TransactionSubmissionError;
            result.Messages.Add(new ResultMessage { Message = message });

            // The HTTP reason phrase is added as a second message only when it is not blank.
            if (reasonPhrase.IsNotBlank())
            {
                result.Messages.Add(new ResultMessage
                {
                    Message = reasonPhrase
                });
            }
        }

        /// <summary>
        /// Outside live mode the merchant id gets the prefix "TEST", so "12345" becomes
        /// "TEST12345"; in live mode it is used unchanged.
        /// </summary>
        internal static string Get3DSecureMerchantId(bool isLive, string merchantId) => isLive
            ? merchantId
            : "TEST" + merchantId;
    }
}
