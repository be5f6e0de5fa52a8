/*
 * Turns a SubmitTransactionParameter into one of five Vantiv (Litle) online requests, sends it
 * through a LitleOnlineClient built from VantivSettings, and maps the reply into a
 * SubmitTransactionResult. Authorization and sale build full requests with card and address data.
 * Capture, void and credit refer back to an earlier transaction by parsing its token into a
 * numeric id. Every supported path goes through GetSubmitTransactionResult, which decides success
 * and flags connection errors, and then through tokenExUtilities.SetPciToken. The same
 * tokenExUtilities instance reads card values and is also handed to each client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.Vantiv.VantivService;

namespace Jalnotec.PaymentGateway.Vantiv
{
    /// <summary>
    /// Vantiv Payment Gateway Implementation
    /// </summary>
    [DependencyName("Vantiv")]
    public class PaymentGatewayVantiv : PaymentGatewayBase
    {
        /// <summary>
        /// Read by GetClient on every submission, after GetClient may have called
        /// OverrideCurrentWebsite on this same instance.
        /// </summary>
        protected readonly VantivSettings VantivSettings;
        /// <summary>
        /// Failure codes that mark a result as a connection error; they are consulted only when the
        /// response is not "000", and because the list is public it can be changed after
        /// construction.
        /// </summary>
        public List<string> ConnectionIssueResponseCodes;
        private readonly ITokenExUtilities tokenExUtilities;

        public PaymentGatewayVantiv(VantivSettings vantivSettings, ITokenExUtilities tokenExUtilities)
        {
            this.VantivSettings = vantivSettings;
            this.ConnectionIssueResponseCodes = new List<string>()
            {
                "101",
                "102",
                "108",
                "206",
                "337",
                "521",
                "523",
            };
            this.tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// Each branch builds one request, makes one client call and maps the reply. An unsupported
        /// type throws ArgumentException, but only after GetClient has already run.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            SubmitTransactionResult result;
            LitleOnlineClient client = this.GetClient(parameter.WebsiteId);

            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                    var authorizationRequest = this.GetAuthorizationRequest(parameter);
                    var authorizationResponse = client.Authorize(authorizationRequest);
                    result = this.GetSubmitTransactionResult(
                        authorizationResponse.response,
                        authorizationResponse.authCode,
                        authorizationResponse.litleTxnId.ToString(),
                        authorizationResponse.message);
                    break;

                case TransactionType.Sale:
                    var saleRequest = this.GetSaleRequest(parameter);
                    var saleResponse = client.Sale(saleRequest);
                    result = this.GetSubmitTransactionResult(
                        saleResponse.response,
                        saleResponse.authCode,
                        saleResponse.litleTxnId.ToString(),
                        saleResponse.message);
                    break;

                case TransactionType.Capture:
                    var captureRequest = this.GetCaptureRequest(parameter);
                    var captureResponse = client.Capture(captureRequest);
                    // Capture replies are not read for an auth code here, so the caller's
                    // OriginalRequestNumber is passed back as the ResponseNumber; the void and
                    // credit branches do the same.
                    result = this.GetSubmitTransactionResult(
                        captureResponse.response,
                        parameter.OriginalRequestNumber,
                        captureResponse.litleTxnId.ToString(),
                        captureResponse.message);
                    break;

                case TransactionType.Void:
                    var voidRequest = this.GetVoidRequest(parameter);
                    var voidResponse = client.DoVoid(voidRequest);
                    result = this.GetSubmitTransactionResult(
                        voidResponse.response,
                        parameter.OriginalRequestNumber,
                        voidResponse.litleTxnId.ToString(),
                        voidResponse.message);
                    break;

                case TransactionType.Credit:
                    var creditRequest = this.GetCreditRequest(parameter);
                    var creditResponse = client.Credit(creditRequest);
                    result = this.GetSubmitTransactionResult(
                        creditResponse.response,
                        parameter.OriginalRequestNumber,
                        creditResponse.litleTxnId.ToString(),
                        creditResponse.message);
                    break;

                default:
                    throw new ArgumentException(string.Format("{0} transaction type is not supported.", parameter.TransactionType));
            }

            // Runs for every supported type; the card number is null when the parameter has no
            // CreditCard.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);

            return result;
        }

        /// <summary>
        /// Success requires the response to be exactly "000"; any other code, including null, is a
        /// failure that carries the message and may be flagged as a connection error. A null
        /// authCode becomes an empty ResponseNumber. The litleTxnId string becomes ResponseToken,
        /// in the decimal form that long.Parse in the capture, void and credit builders accepts.
        /// </summary>
        private SubmitTransactionResult GetSubmitTransactionResult(string response, string authCode, string litleTxnId, string message)
        {
            var result = new SubmitTransactionResult
            {
                Success = response == "000",
                ResponseNumber = authCode ?? string.Empty,
                ResponseToken = litleTxnId
            };

            if (!result.Success)
            {
                result.ResponseMessages.Add(message);
                if (this.ConnectionIssueResponseCodes.Contains(response))
                {
                    result.IsConnectionError = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Amount is sent in whole cents: 25.50 becomes 2550, and the cast drops any fraction of a
        /// cent instead of rounding. OriginalRequestToken must be a decimal string that fits in a
        /// long, or long.Parse throws.
        /// </summary>
        protected virtual credit GetCreditRequest(SubmitTransactionParameter parameter)
        {
            return new credit
            {
                id = parameter.ReferenceNumber,
                litleTxnId = long.Parse(parameter.OriginalRequestToken),
                amount = (long)(parameter.Amount * 100)
            };
        }

        /// <summary>
        /// Sends no amount, only the earlier transaction id, parsed as in GetCreditRequest.
        /// </summary>
        protected virtual voidTxn GetVoidRequest(SubmitTransactionParameter parameter)
        {
            return new voidTxn
            {
                id = parameter.ReferenceNumber,
                litleTxnId = long.Parse(parameter.OriginalRequestToken)
            };
        }

        /// <summary>
        /// Same fields, cent conversion and token parsing as GetCreditRequest.
        /// </summary>
        protected virtual capture GetCaptureRequest(SubmitTransactionParameter parameter)
        {
            return new capture
            {
                id = parameter.ReferenceNumber,
                litleTxnId = long.Parse(parameter.OriginalRequestToken),
                amount = (long)(parameter.Amount * 100)
            };
        }

        /// <summary>
        /// Both id and orderId are the ReferenceNumber. The billing contact may take the card
        /// holder name, while the shipping contact is built with a null card, so its name always
        /// comes from the address. BypassCvv leaves the security code out of the card.
        /// </summary>
        protected virtual sale GetSaleRequest(SubmitTransactionParameter parameter)
        {
            return new sale
            {
                id = parameter.ReferenceNumber,
                orderId = parameter.ReferenceNumber,
                amount = (long)(parameter.Amount * 100),
                orderSource = orderSourceType.ecommerce,
                billToAddress = this.PopulateAddress(parameter.BillToAddress, parameter.CreditCard),
                shipToAddress = this.PopulateAddress(parameter.ShipToAddress, null),
                card = this.PopulateCreditCard(parameter.CreditCard, parameter.BypassCvv)
            };
        }

        /// <summary>
        /// Builds exactly the same fields as GetSaleRequest; only the client call that receives it
        /// differs.
        /// </summary>
        protected virtual authorization GetAuthorizationRequest(SubmitTransactionParameter parameter)
        {
            return new authorization
            {
                id = parameter.ReferenceNumber,
                orderId = parameter.ReferenceNumber,
                amount = (long)(parameter.Amount * 100),
                orderSource = orderSourceType.ecommerce,
                billToAddress = this.PopulateAddress(parameter.BillToAddress, parameter.CreditCard),
                shipToAddress = this.PopulateAddress(parameter.ShipToAddress, null),
                card = this.PopulateCreditCard(parameter.CreditCard, parameter.BypassCvv)
            };
        }

        /// <summary>
        /// Create Vantiv creditCard.
        /// </summary>
        /// <param name="creditCard">credit card</param>
        protected virtual cardType PopulateCreditCard(CreditCardDto creditCard)
        {
            // This overload always includes the security code.
            return this.PopulateCreditCard(creditCard, false);
        }

        /// <summary>
        /// Create Vantiv creditCard.
        /// </summary>
        /// <param name="creditCard">credit card</param>
        /// <param name="bypassCvv">bypass cvv</param>
        protected virtual cardType PopulateCreditCard(CreditCardDto creditCard, bool bypassCvv)
        {
            // expDate is month then year, two digits each: month 7 with a year ending in 29 gives
            // "0729". A year with fewer than two digits makes Substring throw. The two
            // GetTokenExValue calls differ only in their second argument, false for the number and
            // true for the security code.
            var expirationYear = creditCard.ExpirationYear.ToString();
            return new cardType
            {
                number = this.tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                cardValidationNum = bypassCvv ? null : this.tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true),
                expDate = creditCard.ExpirationMonth.ToString("00") + expirationYear.Substring(expirationYear.Length - 2),
                type = this.GetCardType(creditCard.CardType)
            };
        }

        /// <summary>
        /// Create Vantiv billing address.
        /// </summary>
        /// <param name="address">card holder address</param>
        /// <param name="creditCard">credit card</param>
        protected virtual contact PopulateAddress(CreditCardAddressDto address, CreditCardDto creditCard)
        {
            // The name prefers a non-empty CardHolderName; otherwise FirstName and LastName are
            // joined with one space, giving " " when both are empty or null. Country goes through
            // GetCountryCode, which throws for an unrecognised value.
            return new contact
            {
                addressLine1 = address.Address1,
                addressLine2 = address.Address2,
                city = address.City,
                state = address.State,
                phone = address.Phone,
                zip = address.PostalCode,
                email = address.Email,
                name = string.IsNullOrEmpty(creditCard?.CardHolderName)
                    ? address.FirstName + " " + address.LastName
                    : creditCard.CardHolderName,
                country = this.GetCountryCode(address.Country)
            };
        }

        /// <summary>
        /// Matching ignores case because of ToLower, and two spellings map to American Express. Any
        /// other value throws NotSupportedException, and a null cardType throws before the switch
        /// is reached.
        /// </summary>
        protected virtual methodOfPaymentTypeEnum GetCardType(string cardType)
        {
            switch (cardType.ToLower())
            {
                case "visa":
                    return methodOfPaymentTypeEnum.VI;

                case "discover":
                    return methodOfPaymentTypeEnum.DI;

                case "mastercard":
                    return methodOfPaymentTypeEnum.MC;

                case "american express":
                case "americanexpress":
                    return methodOfPaymentTypeEnum.AX;

                case "echeck":
                    return methodOfPaymentTypeEnum.EC;

                case "paypal":
                    return methodOfPaymentTypeEnum.PP;

                case "jcb":
                    return methodOfPaymentTypeEnum.JC;

                default:
                    throw new NotSupportedException("Not supported credit card type.");
            }
        }

        /// <summary>
        /// Only the first two characters are parsed, so "USA" is tried as "US". This TryParse
        /// overload is case-sensitive, so "us" fails, and a value shorter than two characters makes
        /// Substring throw instead of reaching the NotSupportedException.
        /// </summary>
        protected virtual countryTypeEnum GetCountryCode(string country)
        {
            if (Enum.TryParse(country.Substring(0, 2), out countryTypeEnum result))
            {
                return result;
            }

            throw new NotSupportedException("Not supported country code.");
        }

        /// <summary>
        /// A website id, when given, is applied to the shared VantivSettings before any value is
        /// read, so the URL, credentials, merchant id and report group are all read after the
        /// override. Live selects LiveUrl, otherwise SandboxUrl, and a new client is created on
        /// every call.
        /// </summary>
        protected virtual LitleOnlineClient GetClient(Guid? websiteId)
        {
            if (websiteId.HasValue)
            {
                this.VantivSettings.OverrideCurrentWebsite(websiteId.Value);
            }

            var config = new LitleOnlineConfig
            {
                Url = this.VantivSettings.Live ? this.VantivSettings.LiveUrl : this.VantivSettings.SandboxUrl,
                Username = this.VantivSettings.ConnectionUsername,
                Password = this.VantivSettings.ConnectionPassword,
                MerchantId = this.VantivSettings.MerchantId,
                ReportGroup = this.VantivSettings.ReportGroup
            };

            return new LitleOnlineClient(config, this.tokenExUtilities);
        }
    }
}
