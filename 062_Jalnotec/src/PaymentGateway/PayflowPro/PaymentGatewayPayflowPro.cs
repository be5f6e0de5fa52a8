/*
 * Sends payment transactions to the Payflow Pro gateway over HTTP and turns the replies into
 * SubmitTransactionResult objects. SubmitTransaction drives the flow. GetRequest builds the
 * '&'-joined name/value payload from the settings credentials and the parameter through
 * ObjectHelper. DoRequest posts it and parses the reply into a Response, and
 * CreateSubmitTransactionResult maps the result code to success, a message and a connection-error
 * flag. tokenExUtilities is involved at three points: card values pass through it while the
 * payload is built, it receives the outgoing message and returns the URL the client uses, and it
 * records a PCI token on the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.PayflowPro.DataObjects;

namespace Jalnotec.PaymentGateway.PayflowPro
{
    /// <summary>
    /// Registered under the same "PayflowPro" name that PayflowProSettings compares against
    /// PaymentSettings.Gateway.
    /// </summary>
    [DependencyName("PayflowPro")]
    public class PaymentGatewayPayflowPro : PaymentGatewayBase
    {
        private readonly HttpClientProvider httpClientProvider;
        protected readonly PayflowProSettings PayflowProSettings;
        private readonly ITokenExUtilities tokenExUtilities;
        /// <summary>
        /// Result codes that CreateSubmitTransactionResult flags as connection errors rather than
        /// plain declines; because it is a public field, callers can change the list after
        /// construction.
        /// </summary>
        public List<int> ConnectionIssueResponseCodes;

        public PaymentGatewayPayflowPro(PayflowProSettings payflowProSettings, ITokenExUtilities tokenExUtilities, HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            PayflowProSettings = payflowProSettings;
            this.tokenExUtilities = tokenExUtilities;
            // Going by the texts in BuildRejectMessage, these are processor or host time-outs
            // (104, 109), system busy (115), issuing bank timed out or unavailable (150, 151) and
            // the generic host error (1000). A decline such as 12 is not in the list.
            ConnectionIssueResponseCodes = new List<int>(){104, 109, 115, 150, 151, 1000};
        }

        /// <summary>
        /// Resolves HttpClientProvider from DependencyLocator.Current for callers that supply only
        /// settings and tokenExUtilities.
        /// </summary>
        public PaymentGatewayPayflowPro(PayflowProSettings payflowProSettings, ITokenExUtilities tokenExUtilities) : this(payflowProSettings, tokenExUtilities, DependencyLocator.Current.GetInstance<HttpClientProvider>())
        {
        }

        /// <summary>
        /// Reversals are accepted: GetRequest sends them exactly like a void, as TRXTYPE "V" with
        /// the original token as ORIGID.
        /// </summary>
        public override bool SupportsReversalTransaction => true;

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // The steps run as build, send, then map. An exception from GetRequest (unsupported
            // type) or DoRequest (HTTP failure or unparsable reply) leaves the method before any
            // result or PCI token exists.
            var request = GetRequest(parameter);
            var response = DoRequest(request, parameter.TransactionType);

            var result = CreateSubmitTransactionResult(response);
            // Receives the raw card number from the parameter, not the value GetCard passed
            // through GetTokenExValue, and null when the parameter has no card.
            tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);
            return result;
        }

        /// <summary>
        /// Prefixes each listed code with "Result Code: [n] " and a description; any other code,
        /// including negative ones, gets only "Unhandled Result Code: [n]". For example, 12 yields
        /// "Result Code: [12] Declined. Check the credit card number, ...", while 42 yields
        /// "Unhandled Result Code: [42]". It is called only for non-zero results.
        /// </summary>
        protected virtual string BuildRejectMessage(int resultCode)
        {
            var responseMessage = $"Result Code: [{resultCode}] ";
            switch (resultCode)
            {
                case 1:
                    return responseMessage + "User authentication failed.";
                case 2:
                    return responseMessage + "Invalid tender type. Your merchant bank account does not support the following credit card type that was submitted.";
                case 3:
                    return responseMessage + "Invalid transaction type. Transaction type is not appropriate for this transaction.";
                case 4:
                    return responseMessage + "Invalid amount format. Use the format: '#####.##' Do not include currency symbols or commas.";
                case 5:
                    return responseMessage + "Invalid merchant information. Processor does not recognise your merchant account information.";
                case 6:
                    return responseMessage + "Invalid or unsupported currency code.";
                case 7:
                    return responseMessage + "Field format error. Invalid information entered. See RESPMSG.";
                case 8:
                    return responseMessage + "Not a transaction server.";
                case 9:
                    return responseMessage + "Too many parameters or invalid stream.";
                case 10:
                    return responseMessage + "Too many line items.";
                case 11:
                    return responseMessage + "Client time-out waiting for response.";
                case 12:
                    return responseMessage + "Declined. Check the credit card number, expiry date and transaction information to make sure they were entered correctly.";
                case 13:
                    return responseMessage + "Referral. Transaction cannot be approved electronically but can be approved with a verbal authorisation. Contact your merchant bank to obtain an authorisation and submit a manual Voice Authorisation transaction.";
                case 14:
                    return responseMessage + "Invalid Client Certification ID.";
                case 19:
                    return responseMessage + "Original transaction ID not found. The transaction ID you entered for this transaction is not valid. See RESPMSG.";
                case 20:
                    return responseMessage + "Cannot find the customer reference number.";
                case 22:
                    return responseMessage + "Invalid ABA number.";
                case 23:
                    return responseMessage + "Invalid account number. Check credit card number and re-submit.";
                case 24:
                    return responseMessage + "Invalid expiry date. Check and re-submit.";
                case 25:
                    return responseMessage + "Invalid Host Mapping. You are trying to process a tender type such as Discover Card, but you are not set up with your merchant bank to accept this card type.";
                case 26:
                    return responseMessage + "Invalid vendor account.";
                case 27:
                    return responseMessage + "Insufficient partner permissions.";
                case 28:
                    return responseMessage + "Insufficient user permissions.";
                case 29:
                    return responseMessage + "Invalid XML document. This could be caused by an unrecognised XML tag or a bad XML format that cannot be passed by the system.";
                case 30:
                    return responseMessage + "Duplicate transaction.";
                case 31:
                    return responseMessage + "Error in adding the recurring profile.";
                case 32:
                    return responseMessage + "Error in modifying the recurring profile.";
                case 33:
                    return responseMessage + "Error in cancelling the recurring profile.";
                case 34:
                    return responseMessage + "Error in forcing the recurring profile.";
                case 35:
                    return responseMessage + "Error in reactivating the recurring profile.";
                case 36:
                    return responseMessage + "OLTP Transaction failed.";
                case 37:
                    return responseMessage + "Invalid recurring profile ID.";
                case 50:
                    return responseMessage + "Insufficient funds available in account.";
                case 51:
                    return responseMessage + "Exceeds per transaction limit.";
                case 99:
                    return responseMessage + "General error. See RESPMSG.";
                case 100:
                    return responseMessage + "Transaction type not supported by host.";
                case 101:
                    return responseMessage + "Time-out value too small.";
                case 102:
                    return responseMessage + "Processor not available.";
                case 103:
                    return responseMessage + "Error reading response from host.";
                case 104:
                    return responseMessage + "Timeout waiting for processor response. Try your transaction again.";
                case 105:
                    return responseMessage + "Credit error. Make sure you have not already credited this transaction, or that this transaction ID is for a creditable transaction.";
                case 106:
                    return responseMessage + "Host not available.";
                case 107:
                    return responseMessage + "Duplicate suppression time-out.";
                case 108:
                    return responseMessage + "Void error. See RESPMSG. Make sure the transaction ID entered has not already been voided. If not, then look at the Transaction Detail screen for this transaction to see if it has settled. (The Batch field is set to a number greater than zero if the transaction has been settled.) If the transaction has already settled, your only recourse is a reversal (credit a payment or submit a payment for a credit)";
                case 109:
                    return responseMessage + "Time-out waiting for host response.";
                case 111:
                    return responseMessage + "Capture error. Either an attempt to capture a transaction that is not an authorisation transaction type, or an attempt to capture an authorisation transaction that has already been captured.";
                case 112:
                    return responseMessage + "Failed AVS check. Address and postcode do not match. An authorisation may still exist on the cardholder’s account.";
                case 114:
                    return responseMessage + "Card Security Code mismatch. An authorisation may still exist on the cardholder’s account.";
                case 115:
                    return responseMessage + "System busy, try again later.";
                case 116:
                    return responseMessage + "PayPal Internal error. Failed to lock terminal number.";
                case 117:
                    return responseMessage + "Failed merchant rule check.";
                case 118:
                    return responseMessage + "Invalid keywords found in string fields.";
                case 119:
                    return responseMessage + "General failure within PIM Adapter.";
                case 120:
                    return responseMessage + "Attempt to reference a failed transaction.";
                case 121:
                    return responseMessage + "Not enabled for feature.";
                case 122:
                    return responseMessage + "Merchant sale total will exceed the credit cap with current transaction. ACH transactions only.";
                case 125:
                    return responseMessage + "Fraud Protection Services Filter — Declined by filters.";
                case 126:
                    return responseMessage + "Fraud Protection Services Filter — Flagged for review by filters.";
                case 127:
                    return responseMessage + "Fraud Protection Services Filter — Not processed by filters.";
                case 128:
                    return responseMessage + "Fraud Protection Services Filter — Declined by merchant after being flagged for review by filters.";
                case 131:
                    return responseMessage + "Version 1 Website Payments Pro SDK client no longer supported. Upgrade to the most recent version of the Website Payments Pro client.";
                case 132:
                    return responseMessage + "Card has not been submitted for update.";
                case 133:
                    return responseMessage + "Data mismatch in HTTP retry request.";
                case 150:
                    return responseMessage + "Issuing bank timed out.";
                case 151:
                    return responseMessage + "Issuing bank unavailable.";
                case 1000:
                    return responseMessage + "Generic host error. This is a generic message returned by your credit card processor. The RESPMSG will contain more information describing the error. ";
                default:
                    return "Unhandled Result Code: [" + resultCode + "]";
            }
        }

        /// <summary>
        /// The keys sent are the upper-cased property names, so Address1 goes out as STREET and
        /// PostalCode as ZIP. Properties not assigned here, such as Country, stay null and are
        /// omitted by ObjectHelper. A null address throws NullReferenceException.
        /// </summary>
        protected virtual BillTo MapCreditCardAddressToBillTo(CreditCardAddressDto address)
        {
            return new BillTo
            {
                CompanyName = address.Company,
                FirstName = address.FirstName,
                LastName = address.LastName,
                Street = address.Address1,
                City = address.City,
                State = address.State,
                Zip = address.PostalCode,
                Email = address.Email
            };
        }

        /// <summary>
        /// Uses the same source fields as the billing mapping, but sends them under SHIPTO-prefixed
        /// keys such as SHIPTOSTREET.
        /// </summary>
        protected virtual ShipTo MapCreditCardAddressToShipTo(CreditCardAddressDto address)
        {
            return new ShipTo
            {
                ShipToFirstName = address.FirstName,
                ShipToLastName = address.LastName,
                ShipToStreet = address.Address1,
                ShipToCity = address.City,
                ShipToState = address.State,
                ShipToZip = address.PostalCode,
                ShipToEmail = address.Email
            };
        }

        /// <summary>
        /// Keeps the security code by passing bypassCvv as false.
        /// </summary>
        protected virtual PayflowPro.DataObjects.CreditCard GetCard(CreditCardDto creditCard)
        {
            return GetCard(creditCard, false);
        }

        protected virtual PayflowPro.DataObjects.CreditCard GetCard(CreditCardDto creditCard, bool bypassCvv)
        {
            // The DateTime is used only to format a two-digit year, and it throws
            // ArgumentOutOfRangeException for a month outside 1 to 12. For example, year 2027 and
            // month 3 give "27", so ExpDate becomes "03" + "27" = "0327" (MMYY).
            var convertedDate = new DateTime(creditCard.ExpirationYear, creditCard.ExpirationMonth, 1);
            var expirationDate = convertedDate.ToString("yy");
            return new PayflowPro.DataObjects.CreditCard
            {
                CardNumber = tokenExUtilities.GetTokenExValue(creditCard.CardNumber),
                ExpDate = creditCard.ExpirationMonth.ToString("D2") + expirationDate,
                Name = creditCard.CardHolderName,
                Cvv2 = bypassCvv ? null : tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true)
            };
        }

        /// <summary>
        /// Sets the fields shared by every transaction type; TransactionType stays null here and
        /// GetRequest sets it. Amount uses the invariant "0.00" format, so 1234.5 becomes "1234.50"
        /// with a dot and no grouping, sent as AMT[7]. Comment1 is null, and omitted, when there is
        /// no card; Comment2 reads like "Order Number 1001".
        /// </summary>
        protected virtual Transaction GetTransaction(SubmitTransactionParameter parameter)
        {
            return new Transaction
            {
                Comment1 = parameter.CreditCard?.CardHolderName,
                Comment2 = "Order Number " + parameter.ReferenceNumber,
                Amount = parameter.Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                OriginalId = parameter.OriginalRequestToken
            };
        }

        /// <summary>
        /// Builds the request body. Only sales and authorizations carry billing, shipping and card
        /// data; voids, reversals and captures send just the credentials and the transaction
        /// fields. Objects are serialized in argument order, so the pairs appear grouped as
        /// credentials, transaction, bill-to, ship-to and then card, each as KEY[length]=value
        /// joined by '&amp;'.
        /// </summary>
        protected virtual string GetRequest(SubmitTransactionParameter parameter)
        {
            var addressBillTo = default(BillTo);
            var addressShipTo = default(ShipTo);
            var card = default(PayflowPro.DataObjects.CreditCard);
            // This is the only place the mapping happens, so BillToAddress, ShipToAddress and
            // CreditCard are read only for these two types and must be non-null for them.
            if (parameter.TransactionType == TransactionType.Sale || parameter.TransactionType == TransactionType.Authorization)
            {
                addressBillTo = MapCreditCardAddressToBillTo(parameter.BillToAddress);
                addressShipTo = MapCreditCardAddressToShipTo(parameter.ShipToAddress);
                card = GetCard(parameter.CreditCard, parameter.BypassCvv);
            }
            // Credentials are read from the settings properties each time a request is built.
            var userInfo = new UserInfo(PayflowProSettings.User, PayflowProSettings.Vendor, PayflowProSettings.Partner, PayflowProSettings.Password);
            var transaction = GetTransaction(parameter);
            string payloadContent;
            switch (parameter.TransactionType)
            {
                // Void and Reversal build identical payloads: TRXTYPE V plus ORIGID from
                // OriginalRequestToken, with no card or address data.
                case TransactionType.Void:
                    transaction.TransactionType = "V";
                    transaction.OriginalId = parameter.OriginalRequestToken;
                    payloadContent = ObjectHelper.ConvertObjectsToString(userInfo, transaction);
                    break;
                case TransactionType.Reversal:
                    transaction.TransactionType = "V";
                    transaction.OriginalId = parameter.OriginalRequestToken;
                    payloadContent = ObjectHelper.ConvertObjectsToString(userInfo, transaction);
                    break;
                // A capture is TRXTYPE D against the ORIGID token; AMT is still sent, taken from
                // parameter.Amount.
                case TransactionType.Capture:
                    transaction.TransactionType = "D";
                    transaction.OriginalId = parameter.OriginalRequestToken;
                    payloadContent = ObjectHelper.ConvertObjectsToString(userInfo, transaction);
                    break;
                // Authorization (A) and Sale (S) differ only in TRXTYPE; both send all five
                // objects.
                case TransactionType.Authorization:
                    transaction.TransactionType = "A";
                    payloadContent = ObjectHelper.ConvertObjectsToString(userInfo, transaction,
                        addressBillTo, addressShipTo, card);
                    break;
                case TransactionType.Sale:
                    transaction.TransactionType = "S";
                    payloadContent = ObjectHelper.ConvertObjectsToString(userInfo, transaction,
                        addressBillTo, addressShipTo, card);
                    break;
                default:
                    // Any other transaction type fails here, before a request is sent.
                    throw new ArgumentException("Invalid transaction type given: " + parameter.TransactionType);
            }

            return payloadContent;
        }

        /// <summary>
        /// A Result of 0 is the only success. AuthCode becomes ResponseNumber and PnRef becomes
        /// ResponseToken. For example, Result 104 gives Success false, the message "Result Code:
        /// [104] Timeout waiting for processor response. ..." and IsConnectionError true. Result 12
        /// adds its decline message but leaves IsConnectionError unset.
        /// </summary>
        protected virtual SubmitTransactionResult CreateSubmitTransactionResult(Response response)
        {
            var result = new SubmitTransactionResult
            {
                Success = response.Result == 0,
                ResponseNumber = response.AuthCode,
                ResponseToken = response.PnRef
            };
            if (!result.Success)
            {
                result.ResponseMessages.Add(BuildRejectMessage(response.Result));

                if (ConnectionIssueResponseCodes.Contains(response.Result))
                {
                    result.IsConnectionError = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Posts the payload and blocks on .Result, so transport failures surface as
        /// AggregateException. A non-success HTTP status throws instead of returning a Response,
        /// while a success status is parsed whatever its RESULT code.
        /// </summary>
        protected virtual Response DoRequest(string request, TransactionType transactionType)
        {
            // StringContent with no encoding argument sends the body as UTF-8 text/plain.
            var stringContent = new StringContent(request);
            
            // App setting PaymentGateway.PayflowPro.Url points both elsewhere (e.g. a local stand-in).
            var url = AppSettingProvider.Current["PaymentGateway.PayflowPro.Url"] ?? (PayflowProSettings.SendLiveTransactions ? "https://payflowpro.paypal.com" : "https://pilot-payflowpro.paypal.com");

            // The message gets an empty relative URI; the address actually used comes from the Uri
            // passed to GetHttpClient below, with a 30-second time-out.
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, string.Empty)
            {
                Content = stringContent
            };
            
            // Must run after the message exists and before the client is built: it receives the
            // message, the gateway url and the transaction type, and returns the url the client is
            // created with.
            var tokenExUrl = tokenExUtilities.SetUpTokenExIfNecessary(httpRequestMessage, url, transactionType);
            
            var httpClient = httpClientProvider.GetHttpClient(new Uri(tokenExUrl), TimeSpan.FromSeconds(30), null);
            var response = httpClient.SendAsync(httpRequestMessage).Result;
            var responseText = response.Content.ReadAsStringAsync().Result;

            if (response.IsSuccessStatusCode)
            {
                // A 2xx reply is parsed as '&'-separated KEY=value pairs into a Response. For
                // example, "RESULT=0&PNREF=A1&RESPMSG=Approved&AUTHCODE=123" gives Result 0, PnRef
                // "A1", RespMsg "Approved" and AuthCode "123".
                return ObjectHelper.ConvertToObject<Response>(ObjectHelper.ConvertResponseToDictionary(responseText));
            }
            // The regex strips anything shaped like an HTML tag so that an HTML error page reads
            // as text; for example, "<h1>Bad Request</h1>" becomes "Bad Request".
            throw new Exception($"PayflowPro Request Error: \nStatus Code = {response.StatusCode}\nReason = {response.ReasonPhrase}\n Response = {Regex.Replace(responseText, "<[^>]*>", string.Empty)}");
        }
    }
}
