/*
 * Connects the platform's payment gateway contract to the Vantiv online service through
 * LitleOnlineClient, for single card transactions. SubmitTransaction gets a client from
 * VantivSettings via GetClient, picks a request builder by transaction type, sends the request,
 * and turns the reply into a SubmitTransactionResult through GetSubmitTransactionResult. Authorize
 * and sale requests carry card and address data built by PopulateCreditCard and PopulateAddress.
 * Capture, void and credit requests instead point to an earlier transaction by its numeric id.
 * Stored profiles and payment authentication are not supported, and their methods throw
 * NotSupportedException.
 */
namespace Jalnotec.PaymentGateway.Vantiv
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.PaymentGateway.Vantiv.VantivService;

    /// <summary>
    /// VantivSettings is shown only when PaymentSettings.Gateway is set to this same name,
    /// "Vantiv".
    /// </summary>
    [DependencyName("Vantiv")]
    public class PaymentGatewayVantiv : IPaymentGateway, IDependency
    {
        /// <summary>
        /// Shared by every call on this instance; GetClient can switch it to another website, so it
        /// keeps the website of the last call that passed a websiteId.
        /// </summary>
        protected readonly VantivSettings VantivSettings;
        private readonly ITokenExUtilities tokenExUtilities;

        /// <summary>
        /// On a failed reply, GetSubmitTransactionResult marks the result as a connection error
        /// when its response code is in this list. The list is public and mutable, so each instance
        /// can add or remove codes.
        /// </summary>
        public List<string> ConnectionIssueResponseCodes = new List<string>
            {
                "101", "102", "108", "206", "337", "521", "523",
            };

        /// <summary>
        /// All four capability flags are false, and the methods for those features throw
        /// NotSupportedException.
        /// </summary>
        public bool SupportsStoredPaymentProfiles => false;

        public bool SupportsReversalTransaction => false;

        public bool Supports3DSecure => false;

        public bool RequiresAuthentication => false;

        public PaymentGatewayVantiv(VantivSettings vantivSettings, ITokenExUtilities tokenExUtilities)
        {
            this.VantivSettings = vantivSettings;
            this.tokenExUtilities = tokenExUtilities;
        }

        public SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            SubmitTransactionResult result;
            // The client is built before the switch, so any website override is applied even for a
            // transaction type that then throws.
            var client = this.GetClient(parameter.WebsiteId);

            switch (parameter.TransactionType)
            {
                case TransactionType.Authorize:
                    var authorizationRequest = this.GetAuthorizationRequest(parameter);
                    var authorization = client.Authorize(authorizationRequest);

                    result = this.GetSubmitTransactionResult(
                        authorization.response,
                        authorization.authCode,
                        authorization.litleTxnId.ToString(),
                        authorization.message);

                    break;

                case TransactionType.Sale:
                    var saleRequest = this.GetSaleRequest(parameter);
                    var sale = client.Sale(saleRequest);

                    result = this.GetSubmitTransactionResult(sale.response, sale.authCode, sale.litleTxnId.ToString(), sale.message);
                    break;

                case TransactionType.Capture:
                    var captureRequest = this.GetCaptureRequest(parameter);
                    var capture = client.Capture(captureRequest);

                    // Capture, void and credit replies pass OriginalRequestNumber as the
                    // ResponseNumber instead of an auth code.
                    result = this.GetSubmitTransactionResult(capture.response, parameter.OriginalRequestNumber, capture.litleTxnId.ToString(), capture.message);
                    break;

                case TransactionType.Void:
                    var voidRequest = this.GetVoidRequest(parameter);
                    var voidResponse = client.DoVoid(voidRequest);

                    result = this.GetSubmitTransactionResult(voidResponse.response, parameter.OriginalRequestNumber, voidResponse.litleTxnId.ToString(), voidResponse.message);
                    break;

                case TransactionType.Credit:
                    var creditRequest = this.GetCreditRequest(parameter);
                    var credit = client.Credit(creditRequest);

                    result = this.GetSubmitTransactionResult(credit.response, parameter.OriginalRequestNumber, credit.litleTxnId.ToString(), credit.message);
                    break;

                default:
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            // Runs for every supported type after the result is built; when there is no card, the
            // null-conditional passes a null card number.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);
            return result;
        }

        /// <summary>
        /// Success needs exactly "000". For example, a reply of "101" gives Success false, adds the
        /// message and sets IsConnectionError because "101" is in the list. A failing code not in
        /// the list gives a plain failure. A null authCode becomes an empty ResponseNumber.
        /// </summary>
        private SubmitTransactionResult GetSubmitTransactionResult(string response, string authCode, string litleTxnId, string message)
        {
            var result = new SubmitTransactionResult
            {
                Success = response == "000",
                ResponseNumber = authCode ?? string.Empty,
                ResponseToken = litleTxnId,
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
        /// OriginalRequestToken must parse as a long, such as a ResponseToken this class built from
        /// litleTxnId; otherwise long.Parse throws. The amount is sent in cents with the fraction
        /// dropped, so 12.345 becomes 1234.
        /// </summary>
        protected virtual credit GetCreditRequest(SubmitTransactionParameter parameter)
        {
            var request = new credit
            {
                id = parameter.ReferenceNumber,
                litleTxnId = long.Parse(parameter.OriginalRequestToken),
                amount = (long)(parameter.Amount * 100),
            };

            return request;
        }

        /// <summary>
        /// A void names only the earlier transaction and sends no amount.
        /// </summary>
        protected virtual voidTxn GetVoidRequest(SubmitTransactionParameter parameter)
        {
            var request = new voidTxn
            {
                id = parameter.ReferenceNumber,
                litleTxnId = long.Parse(parameter.OriginalRequestToken),
            };

            return request;
        }

        protected virtual capture GetCaptureRequest(SubmitTransactionParameter parameter)
        {
            var request = new capture
            {
                id = parameter.ReferenceNumber,
                litleTxnId = long.Parse(parameter.OriginalRequestToken),
                amount = (long)(parameter.Amount * 100),
            };

            return request;
        }

        /// <summary>
        /// Built the same way as GetAuthorizationRequest, with the reference number used as both id
        /// and orderId. The ship-to address gets a null card, so its name always comes from the
        /// address.
        /// </summary>
        protected virtual sale GetSaleRequest(SubmitTransactionParameter parameter)
        {
            var request = new sale
            {
                id = parameter.ReferenceNumber,
                orderId = parameter.ReferenceNumber,
                amount = (long)(parameter.Amount * 100),
                orderSource = orderSourceType.ecommerce,
                billToAddress = this.PopulateAddress(parameter.BillToAddress, parameter.CreditCard),
                shipToAddress = this.PopulateAddress(parameter.ShipToAddress, null),
                card = this.PopulateCreditCard(parameter.CreditCard, parameter.BypassCvv),
            };

            return request;
        }

        protected virtual authorization GetAuthorizationRequest(SubmitTransactionParameter parameter)
        {
            var request = new authorization
            {
                id = parameter.ReferenceNumber,
                orderId = parameter.ReferenceNumber,
                amount = (long)(parameter.Amount * 100),
                orderSource = orderSourceType.ecommerce,
                billToAddress = this.PopulateAddress(parameter.BillToAddress, parameter.CreditCard),
                shipToAddress = this.PopulateAddress(parameter.ShipToAddress, null),
                card = this.PopulateCreditCard(parameter.CreditCard, parameter.BypassCvv),
            };

            return request;
        }

        /// <summary>
        /// Overload that never skips the security code.
        /// </summary>
        protected virtual cardType PopulateCreditCard(CreditCardDto creditCard)
        {
            return this.PopulateCreditCard(creditCard, false);
        }

        protected virtual cardType PopulateCreditCard(CreditCardDto creditCard, bool bypassCvv)
        {
            // expDate is MMYY. For example, month 3 and year 2027 give "03" + "27" = "0327". The
            // year needs at least two digits, or Substring throws.
            var year = creditCard.ExpirationYear.ToString();

            // The card number and the security code both go through GetTokenExValue, with false
            // for the number and true for the code. When bypassCvv is set, no validation number is
            // sent.
            var card = new cardType
            {
                number = this.tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                cardValidationNum = bypassCvv ? null : this.tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true),
                expDate = creditCard.ExpirationMonth.ToString("00") + year.Substring(year.Length - 2),
                type = this.GetCardType(creditCard.CardType),
            };

            return card;
        }

        public GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            throw new NotSupportedException("Stored payment profiles are not supported");
        }

        public StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            throw new NotSupportedException("Stored payment profiles are not supported");
        }

        public RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            throw new NotSupportedException("Stored payment profiles are not supported");
        }

        /// <summary>
        /// The contact name is the card holder name when one is given. Otherwise it is first and
        /// last name joined by a space, for example "Ann" and "Lee" give "Ann Lee".
        /// </summary>
        protected virtual contact PopulateAddress(CreditCardAddressDto address, CreditCardDto creditCard)
        {
            return new contact
            {
                addressLine1 = address.Address1,
                addressLine2 = address.Address2,
                city = address.City,
                state = address.State,
                phone = address.Phone,
                zip = address.PostalCode,
                email = address.Email,
                name = string.IsNullOrEmpty(creditCard?.CardHolderName) ? address.FirstName + " " + address.LastName : creditCard.CardHolderName,
                country = this.GetCountryCode(address.Country),
            };
        }

        protected virtual methodOfPaymentTypeEnum GetCardType(string cardType)
        {
            // Matching ignores case through ToLower, and both spellings of American Express map to
            // AX. A null cardType throws NullReferenceException, and any other name throws
            // NotSupportedException.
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

        protected virtual countryTypeEnum GetCountryCode(string country)
        {
            countryTypeEnum countryCode;

            // Only the first two characters are parsed, with case counted, so "USA" is read as
            // "US". A value shorter than two characters makes Substring throw before parsing.
            if (Enum.TryParse(country.Substring(0, 2), out countryCode))
            {
                return countryCode;
            }

            throw new NotSupportedException("Not supported country code.");
        }

        protected virtual LitleOnlineClient GetClient(Guid? websiteId)
        {
            // The override has to come before any setting is read, so that the URL, credentials,
            // merchant id and report group all belong to that website.
            if (websiteId.HasValue)
            {
                this.VantivSettings.OverrideCurrentWebsite(websiteId.Value);
            }

            var url = this.VantivSettings.Live ? this.VantivSettings.LiveUrl : this.VantivSettings.SandboxUrl;

            var config = new LitleOnlineConfig
            {
                Url = url,
                Username = this.VantivSettings.ConnectionUsername,
                Password = this.VantivSettings.ConnectionPassword,
                MerchantId = this.VantivSettings.MerchantId,
                ReportGroup = this.VantivSettings.ReportGroup,
            };

            // A new client is built on every call, but each one shares the same token utilities
            // instance.
            return new LitleOnlineClient(config, this.tokenExUtilities);
        }

        public AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter)
        {
            throw new NotSupportedException("Payment Authentication is not supported");
        }

        public VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(VerifyPaymentAuthenticationCallbackParameter parameter)
        {
            throw new NotSupportedException("Payment Authentication is not supported");
        }
    }
}
