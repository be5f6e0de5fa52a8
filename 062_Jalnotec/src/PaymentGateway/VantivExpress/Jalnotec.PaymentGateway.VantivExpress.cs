/*
 * Connects the platform's payment gateway base to a SOAP transaction service and a separate SOAP
 * account service. The transaction service handles card authorizations, sales, captures, voids,
 * returns and reversals; the account service creates, queries and deletes stored payment profiles.
 * SubmitTransaction first applies any per-call setting overrides to the credential properties.
 * ExecuteTransaction then picks a Submit method by transaction type, and that method builds a
 * fresh client and request objects and blocks on the asynchronous call; GetSubmitTransactionResult
 * turns the response code into the result. The two XML classes at the end read the QueryData
 * string returned by a profile query.
 */
namespace Jalnotec.PaymentGateway.VantivExpress
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Common.Helpers;
    using PaymentGateway.VantivExpress.VantivExpressTransactionService;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using Transaction = VantivExpressTransactionService.Transaction;
    using Application = VantivExpressTransactionService.Application;
    using Credentials = VantivExpressTransactionService.Credentials;
    using Response = VantivExpressTransactionService.Response;
    using Card = VantivExpressTransactionService.Card;
    using Terminal = VantivExpressTransactionService.Terminal;
    using AccountApp = VantivExpressAccountService.Application;
    using AccountCredentials = VantivExpressAccountService.Credentials;
    using AccountResponse = VantivExpressAccountService.Response;
    using AccountAddress = VantivExpressAccountService.Address;
    using AccountCard = VantivExpressAccountService.Card;

    /// <summary>
    /// The dependency name attribute registers this gateway under the key "VantivExpress", so the
    /// container can pick it by configured name.
    /// </summary>
    [DependencyName("VantivExpress")]
    public class PaymentGatewayVantivExpress : PaymentGatewayBase
    {
        /// <summary>
        /// Holds the service URLs, the Live flag, the timeout, the application id and the profile
        /// reference prefix. It also supplies the fallback values that OverrideSettingValues uses
        /// when a key is absent.
        /// </summary>
        protected readonly VantivExpressSettings VantivExpressSettings;
        protected readonly string ApplicationVersion;
        /// <summary>
        /// Used in three places: card number and CVV pass through GetTokenExValue, every client
        /// goes through SetUpTokenExIfNecessary, and each transaction result gets SetPciToken.
        /// </summary>
        private readonly ITokenExUtilities _tokenExUtilities;

        public PaymentGatewayVantivExpress(
            VantivExpressSettings vantivExpressSettings,
            ITokenExUtilities tokenExUtilities)
        {
            // Credentials are copied into properties instead of being read from the settings each
            // time, so OverrideSettingValues can replace them per call. GetCredentials and
            // GetAccountCredentials read these properties.
            AccountId = vantivExpressSettings.AccountId;
            AccountToken = vantivExpressSettings.AccountToken;
            AcceptorId = vantivExpressSettings.AcceptorId;
            TerminalId = vantivExpressSettings.TerminalId;
            VantivExpressSettings = vantivExpressSettings;
            ApplicationVersion = Regex.Match(BraretiaVersion.GetVersion(), @"\d+\.\d+\.\d+").Value;
            _tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// Stored profiles are offered only when the settings flag is on. Reversals, by contrast,
        /// are always offered.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles => VantivExpressSettings.SupportsSavedCreditCards;

        public override bool SupportsReversalTransaction => true;

        /// <summary>
        /// This and the three properties below hold the credential values currently in force. They
        /// may have been changed by the last override and are not reset between calls.
        /// </summary>
        protected string AccountId { get; set; }

        protected string AccountToken { get; set; }

        protected string AcceptorId { get; set; }

        protected string TerminalId { get; set; }
        /// <summary>
        /// Overrides must be applied before ExecuteTransaction runs, because the request builders
        /// read the credential properties at the moment each request is made.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            if (parameter.OverridePaymentGatewaySettings != null)
            {
                OverrideSettingValues(parameter.OverridePaymentGatewaySettings);
            }

            // Success starts as true, but GetSubmitTransactionResult recomputes it for every
            // supported type. An unsupported type throws before the result is returned.
            SubmitTransactionResult result = new SubmitTransactionResult
            {
                Success = true
            };

            result = this.ExecuteTransaction(parameter, result);

            return result;
        }

        /// <summary>
        /// Virtual so a subclass can route types differently. Each branch returns the inner
        /// Response of the SOAP reply, and every branch shares one result mapping.
        /// </summary>
        protected virtual SubmitTransactionResult ExecuteTransaction(SubmitTransactionParameter parameter, SubmitTransactionResult result)
        {
            Response response;
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                    {
                        response = this.SubmitAuthorizationTransaction(parameter);
                        break;
                    }

                case TransactionType.Sale:
                    {
                        response = this.SubmitSaleTransaction(parameter);
                        break;
                    }

                case TransactionType.Capture:
                    {
                        response = this.SubmitCaptureTransaction(parameter);
                        break;
                    }

                case TransactionType.Void:
                    {
                        response = this.SubmitVoidTransaction(parameter);
                        break;
                    }

                case TransactionType.Credit:
                    {
                        response = this.SubmitCreditTransaction(parameter);
                        break;
                    }

                case TransactionType.Reversal:
                    {
                        response = this.SubmitReversalTransaction(parameter);
                        break;
                    }

                default:
                    // Any other value, such as the profile types used only to set up clients, is
                    // rejected here. Callers of SubmitTransaction can therefore receive an
                    // ArgumentException.
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            // The card number, which may already be a token, goes to SetPciToken. It is null when
            // the parameter has no credit card, as in a capture without card data.
            return this.GetSubmitTransactionResult(response, result, parameter.IsResentTransaction, parameter.CreditCard?.CardNumber);
        }

        /// <summary>
        /// Queries one stored profile by id on the account service. Success means response code
        /// "0". Card details come from the XML in QueryData, not from typed fields on the response.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            // A new account client is built per call, and the async call is blocked on
            // synchronously. The outer reply wraps the service Response in its response field.
            VantivExpressAccountService.PaymentAccountQueryResponse response = this.GetAccountClient(TransactionType.GetPaymentProfile)
                .PaymentAccountQueryAsync(this.GetAccountCredentials(), this.GetAccountApplication(), this.GetPaymentAccountParameters(parameter.PaymentProfileId), null).GetAwaiter().GetResult();
            XmlSerializer serializer = new XmlSerializer(typeof(PaymentProfileQueryData));
            GetStoredPaymentProfileResult result = new GetStoredPaymentProfileResult
            {
                Success = response.response.ExpressResponseCode == "0",
                PaymentProfile = new PaymentProfileDto { PaymentProfileId = response.response.PaymentAccount?.PaymentAccountID }
            };

            if (result.Success)
            {
                // QueryData is parsed only on success. Only the first Item element is used, and
                // when there is none the expiration, mask and brand stay unset.
                using (TextReader reader = new StringReader(response.response.QueryData))
                {
                    PaymentProfileData paymentAccount = ((PaymentProfileQueryData)serializer.Deserialize(reader)).Profiles.FirstOrDefault();

                    if (paymentAccount != null)
                    {
                        // Month and year are joined as sent in the XML. For example, "04" and "27"
                        // become "04/27".
                        result.PaymentProfile.Expiration = paymentAccount.ExpirationMonth + "/" + paymentAccount.ExpirationYear;
                        result.PaymentProfile.MaskedCardNumber = paymentAccount.TruncatedCardNumber;
                        result.PaymentProfile.CardType = paymentAccount.PaymentBrand;
                    }
                }
            }
            else
            {
                // On failure the service message is the only detail passed back. PaymentProfile is
                // still set, holding just whatever id was returned.
                result.ResponseMessages.Add(response.response.ExpressResponseMessage);
            }

            return result;
        }

        /// <summary>
        /// Creates a stored card on the account service. The new PaymentAccountID becomes
        /// PaymentProfileId, and the customer id used is sent back in CustomerProfileId.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            // An empty or null CustomerProfileId falls back to the customer number, which then
            // forms the reference number through GetPaymentAccount.
            string customerProfileId = string.IsNullOrEmpty(parameter.CustomerProfileId) ? parameter.CustomerNumber : parameter.CustomerProfileId;

            VantivExpressAccountService.ExpressSoapClient client = this.GetAccountClient(TransactionType.StorePaymentProfile);
            AccountCard card = this.GetAccountCard(parameter.CreditCard);
            // GetAccountCard fills in the CVV token, and it is overwritten here. As a result the
            // create request carries an empty CVV while the card number and expiration stay.
            card.CVV = string.Empty;
            AccountResponse response = client.PaymentAccountCreateAsync(
                this.GetAccountCredentials(),
                this.GetAccountApplication(),
                this.GetPaymentAccount(customerProfileId, null),
                card,
                null,
                this.GetAccountAddress(parameter.BillToAddress, parameter.CreditCard),
                null).GetAwaiter().GetResult().response;

            StorePaymentProfileResult result = new StorePaymentProfileResult
            {
                Success = response.ExpressResponseCode == "0",
                PaymentProfileId = response.PaymentAccount?.PaymentAccountID,
                CustomerProfileId = customerProfileId
            };

            if (!result.Success)
            {
                result.ResponseMessages.Add(response.ExpressResponseMessage);
            }

            return result;
        }

        /// <summary>
        /// Deletes a stored profile by id. GetPaymentAccount is called with a null customer id, so
        /// the reference number sent is the prefix alone, because concatenating null adds nothing.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            VantivExpressAccountService.PaymentAccountDeleteResponse response = this.GetAccountClient(TransactionType.RemovePaymentProfile)
                .PaymentAccountDeleteAsync(this.GetAccountCredentials(), this.GetAccountApplication(), this.GetPaymentAccount(null, parameter.PaymentProfileId), null).GetAwaiter().GetResult();

            RemoveStoredPaymentProfileResult result = new RemoveStoredPaymentProfileResult
            {
                Success = response.response.ExpressResponseCode == "0",
                ServiceId = response.response.ServicesID,
                ResponseCode = response.response.ExpressResponseCode
            };

            if (!result.Success)
            {
                result.ResponseMessages.Add(response.response.ExpressResponseMessage);
            }

            return result;
        }

        /// <summary>
        /// Code "0" means success. The TransactionID fills both ResponseNumber and ResponseToken,
        /// or empty when there is no Transaction. SetPciToken runs before the resend and connection
        /// checks change anything.
        /// </summary>
        protected virtual SubmitTransactionResult GetSubmitTransactionResult(Response response, SubmitTransactionResult result, bool isResent = false, string tokenExToken = "")
        {
            result.Success = response.ExpressResponseCode == "0";
            result.ResponseNumber = response.Transaction?.TransactionID ?? string.Empty;
            result.ResponseToken = response.Transaction?.TransactionID ?? string.Empty;

            _tokenExUtilities.SetPciToken(tokenExToken, result);

            // For a resent transaction, codes "22" and "23" count as success. For example, a
            // resend answered with "23" returns Success true and no message.
            if (isResent && (response.ExpressResponseCode == "22" || response.ExpressResponseCode == "23"))
            {
                result.Success = true;
            }

            // Codes "1001" and "1002" set IsConnectionError but leave Success false. For example,
            // "1001" gives a failed result flagged as a connection error, with the service message
            // added.
            if (response.ExpressResponseCode == "1001" || response.ExpressResponseCode == "1002")
            {
                result.IsConnectionError = true;
            }

            if (!result.Success)
            {
                result.ResponseMessages.Add(response.ExpressResponseMessage);
            }

            return result;
        }

        /// <summary>
        /// Builds a new transaction client for each request. The URL is chosen by the Live flag,
        /// and the transaction type is passed on so token setup can depend on it.
        /// </summary>
        protected ExpressSoapClient GetClient(TransactionType transactionType)
        {
            var endpoint =
                new EndpointAddress(VantivExpressSettings.Live
                    ? VantivExpressSettings.LiveTransactionUrl
                    : VantivExpressSettings.SandboxTransactionUrl);
            // Transport security for an https address; a plain http address takes none.
            BasicHttpBinding binding = new BasicHttpBinding(endpoint.Uri.Scheme == Uri.UriSchemeHttp ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport);
            // The timeout setting is read as seconds; a value of 30 gives a 30 second send
            // timeout. Only transaction clients set this, so account clients keep the binding's
            // default.
            binding.SendTimeout = TimeSpan.FromSeconds(VantivExpressSettings.TransactionTimeout);
            var client = new ExpressSoapClient(binding, endpoint);
            _tokenExUtilities.SetUpTokenExIfNecessary(client, transactionType);

            return client;
        }

        /// <summary>
        /// Same as GetClient but for the account service URLs. It does not set a send timeout.
        /// </summary>
        protected VantivExpressAccountService.ExpressSoapClient GetAccountClient(TransactionType transactionType)
        {
            var endpoint =
                new EndpointAddress(VantivExpressSettings.Live
                    ? VantivExpressSettings.LiveAccountUrl
                    : VantivExpressSettings.SandboxAccountUrl);
            BasicHttpBinding binding = new BasicHttpBinding(endpoint.Uri.Scheme == Uri.UriSchemeHttp ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport);
            var client = new VantivExpressAccountService.ExpressSoapClient(binding, endpoint);
            _tokenExUtilities.SetUpTokenExIfNecessary(client, transactionType);

            return client;
        }

        /// <summary>
        /// Every transaction is described as a keyed e-commerce sale with the card not present and
        /// a CVV provided. This holds whether a card or a stored profile is sent and whether the
        /// CVV is bypassed.
        /// </summary>
        protected virtual Terminal GetTerminal()
        {
            return new Terminal
            {
                TerminalID = TerminalId,
                CardholderPresentCode = CardholderPresentCode.ECommerce,
                CardInputCode = CardInputCode.ManualKeyed,
                CardPresentCode = CardPresentCode.NotPresent,
                CVVPresenceCode = CVVPresenceCode.Provided,
                MotoECICode = MotoECICode.NonAuthenticatedSecureECommerceTransaction,
                TerminalCapabilityCode = TerminalCapabilityCode.KeyEntered,
                TerminalEnvironmentCode = TerminalEnvironmentCode.ECommerce,
                TerminalType = TerminalType.ECommerce
            };
        }

        /// <summary>
        /// The transaction and account proxies each have their own Application type, so
        /// GetAccountApplication repeats the same three values.
        /// </summary>
        protected virtual Application GetApplication()
        {
            return new Application
            {
                ApplicationID = VantivExpressSettings.ApplicationId,
                ApplicationName = "Configured Commerce",
                ApplicationVersion = this.ApplicationVersion
            };
        }

        protected virtual AccountApp GetAccountApplication()
        {
            return new AccountApp
            {
                ApplicationID = VantivExpressSettings.ApplicationId,
                ApplicationName = "Configured Commerce",
                ApplicationVersion = this.ApplicationVersion
            };
        }

        /// <summary>
        /// Built from the current properties, so any override from the ongoing SubmitTransaction
        /// call is included.
        /// </summary>
        protected virtual Credentials GetCredentials()
        {
            return new Credentials
            {
                AccountID = AccountId,
                AcceptorID = AcceptorId,
                AccountToken = AccountToken
            };
        }

        /// <summary>
        /// Same values as GetCredentials, in the account service's type. Profile methods never
        /// apply overrides, so they use whatever the properties hold at the time.
        /// </summary>
        protected virtual AccountCredentials GetAccountCredentials()
        {
            return new AccountCredentials
            {
                AccountID = AccountId,
                AcceptorID = AcceptorId,
                AccountToken = AccountToken
            };
        }

        /// <summary>
        /// When a profile id is given, GetCard returns null and GetExtendedParameters sends the
        /// profile. When it is empty, the card is sent and the extended parameters are null. Either
        /// way exactly one of the two identifies the payment.
        /// </summary>
        protected virtual Response SubmitAuthorizationTransaction(SubmitTransactionParameter parameter)
        {
            return
                this.GetClient(TransactionType.Authorization)
                    .CreditCardAuthorizationAsync(
                        this.GetCredentials(),
                        this.GetApplication(),
                        this.GetTerminal(),
                        this.GetCard(parameter.CreditCard, parameter.PaymentProfileId, parameter.BypassCvv),
                        this.GetTransaction(parameter),
                        this.GetAddress(parameter.BillToAddress, parameter.ShipToAddress, parameter.CreditCard),
                        this.GetExtendedParameters(parameter.PaymentProfileId)).GetAwaiter().GetResult().response;
        }

        /// <summary>
        /// Same request shape as authorization, but it calls the sale operation.
        /// </summary>
        protected virtual Response SubmitSaleTransaction(SubmitTransactionParameter parameter)
        {
            return
                this.GetClient(TransactionType.Sale)
                    .CreditCardSaleAsync(
                        this.GetCredentials(),
                        this.GetApplication(),
                        this.GetTerminal(),
                        this.GetCard(parameter.CreditCard, parameter.PaymentProfileId, parameter.BypassCvv),
                        this.GetTransaction(parameter),
                        this.GetAddress(parameter.BillToAddress, parameter.ShipToAddress, parameter.CreditCard),
                        this.GetExtendedParameters(parameter.PaymentProfileId)).GetAwaiter().GetResult().response;
        }

        /// <summary>
        /// Capture sends no card or address. The earlier transaction is identified by
        /// TransactionID, which GetTransaction sets from OriginalRequestToken.
        /// </summary>
        protected virtual Response SubmitCaptureTransaction(SubmitTransactionParameter parameter)
        {
            return this.GetClient(TransactionType.Capture)
                .CreditCardAuthorizationCompletionAsync(
                    this.GetCredentials(),
                    this.GetApplication(),
                    this.GetTerminal(),
                    this.GetTransaction(parameter),
                    null).GetAwaiter().GetResult().response;
        }

        /// <summary>
        /// Like capture, a void refers to the original transaction only through
        /// OriginalRequestToken in the Transaction.
        /// </summary>
        protected virtual Response SubmitVoidTransaction(SubmitTransactionParameter parameter)
        {
            return this.GetClient(TransactionType.Void)
                .CreditCardVoidAsync(
                    this.GetCredentials(),
                    this.GetApplication(),
                    this.GetTerminal(),
                    this.GetTransaction(parameter),
                    null).GetAwaiter().GetResult().response;
        }

        /// <summary>
        /// A credit is sent as a return against OriginalRequestToken, for the amount in the
        /// parameter.
        /// </summary>
        protected virtual Response SubmitCreditTransaction(SubmitTransactionParameter parameter)
        {
            return
                this.GetClient(TransactionType.Credit)
                    .CreditCardReturnAsync(
                        this.GetCredentials(),
                        this.GetApplication(),
                        this.GetTerminal(),
                        this.GetTransaction(parameter),
                        null).GetAwaiter().GetResult().response;
        }

        /// <summary>
        /// Unlike capture, void and credit, a reversal also sends the card, or null when a profile
        /// id is present. GetTransaction's default ReversalType of System applies.
        /// </summary>
        protected virtual Response SubmitReversalTransaction(SubmitTransactionParameter parameter)
        {
            return
                this.GetClient(TransactionType.Reversal)
                    .CreditCardReversalAsync(
                        this.GetCredentials(),
                        this.GetApplication(),
                        this.GetTerminal(),
                        this.GetCard(parameter.CreditCard, parameter.PaymentProfileId, parameter.BypassCvv),
                        this.GetTransaction(parameter),
                        null).GetAwaiter().GetResult().response;
        }

        /// <summary>
        /// Both addresses must be non-null. The billing name prefers the cardholder name and
        /// otherwise joins first and last name with one space; the shipping name is always built
        /// from the ship-to names.
        /// </summary>
        protected virtual Address GetAddress(CreditCardAddressDto billToAddress, CreditCardAddressDto shipToAddress, CreditCardDto creditCard)
        {
            return new Address
            {
                BillingName = string.IsNullOrEmpty(creditCard?.CardHolderName)
                    ? billToAddress.FirstName + " " + billToAddress.LastName : creditCard.CardHolderName,
                BillingAddress1 = billToAddress.Address1,
                BillingAddress2 = billToAddress.Address2,
                BillingCity = billToAddress.City,
                BillingEmail = billToAddress.Email,
                BillingPhone = billToAddress.Phone,
                BillingState = billToAddress.State,
                BillingZipcode = billToAddress.PostalCode,
                ShippingName = shipToAddress.FirstName + " " + shipToAddress.LastName,
                ShippingAddress1 = shipToAddress.Address1,
                ShippingAddress2 = shipToAddress.Address2,
                ShippingCity = shipToAddress.City,
                ShippingEmail = shipToAddress.Email,
                ShippingPhone = shipToAddress.Phone,
                ShippingState = shipToAddress.State,
                ShippingZipcode = shipToAddress.PostalCode,
            };
        }

        /// <summary>
        /// Billing-only version for the account service. It uses the same cardholder-name fallback
        /// as GetAddress.
        /// </summary>
        protected virtual AccountAddress GetAccountAddress(CreditCardAddressDto billToAddress, CreditCardDto creditCard)
        {
            return new AccountAddress
            {
                BillingName = string.IsNullOrEmpty(creditCard?.CardHolderName)
                    ? billToAddress.FirstName + " " + billToAddress.LastName : creditCard.CardHolderName,
                BillingAddress1 = billToAddress.Address1,
                BillingAddress2 = billToAddress.Address2,
                BillingCity = billToAddress.City,
                BillingEmail = billToAddress.Email,
                BillingPhone = billToAddress.Phone,
                BillingState = billToAddress.State,
                BillingZipcode = billToAddress.PostalCode
            };
        }

        /// <summary>
        /// The amount is written with two decimals in invariant culture, e.g. 12.5 becomes "12.50"
        /// whatever the server culture. TicketNumber is the first run of digits in ReferenceNumber,
        /// e.g. "WEB00123-A" gives "00123", and a reference with no digits gives an empty string.
        /// </summary>
        protected virtual Transaction GetTransaction(SubmitTransactionParameter parameter, ReversalType reversalType = ReversalType.System)
        {
            return new Transaction
            {
                MarketCode = MarketCode.ECommerce,
                TransactionAmount = parameter.Amount.ToString("0.00", CultureInfo.InvariantCulture),
                TransactionID = parameter.OriginalRequestToken,
                ReferenceNumber = parameter.CreditCardTransactionId.ToString(),
                TicketNumber = Regex.Match(parameter.ReferenceNumber, @"\d+").Value,
                ReversalType = reversalType
            };
        }

        /// <summary>
        /// Keeps the two-argument form; it always sends the CVV.
        /// </summary>
        protected virtual Card GetCard(CreditCardDto creditCard, string paymentProfileId)
        {
            return GetCard(creditCard, paymentProfileId, false);
        }

        /// <summary>
        /// Returns null for a stored profile, so the card details, including creditCard itself, are
        /// then not read. Otherwise the month is padded to two digits (3 becomes "03") and the year
        /// is cut to its last two characters (2027 becomes "27").
        /// </summary>
        protected virtual Card GetCard(CreditCardDto creditCard, string paymentProfileId, bool bypassCvv)
        {
            if (!string.IsNullOrEmpty(paymentProfileId))
            {
                return null;
            }

            string year = creditCard.ExpirationYear.ToString();
            return new Card
            {
                CardNumber = _tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                ExpirationMonth = creditCard.ExpirationMonth.ToString("00"),
                ExpirationYear = year.Substring(year.Length - 2),
                CVV = bypassCvv ? null : _tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true)
            };
        }

        /// <summary>
        /// Same expiration formatting as GetCard, but with no profile or bypass check; the CVV is
        /// always filled here.
        /// </summary>
        protected virtual AccountCard GetAccountCard(CreditCardDto creditCard)
        {
            string year = creditCard.ExpirationYear.ToString();
            return new AccountCard
            {
                CardNumber = _tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                ExpirationMonth = creditCard.ExpirationMonth.ToString("00"),
                ExpirationYear = year.Substring(year.Length - 2),
                CVV = _tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true)
            };
        }

        /// <summary>
        /// The reference number is the configured prefix followed by the customer id. For example,
        /// prefix "ABC-" and id "1001" give "ABC-1001".
        /// </summary>
        protected virtual VantivExpressAccountService.PaymentAccount GetPaymentAccount(string customerProfileId, string paymentProfileId)
        {
            string prefix = VantivExpressSettings.PaymentAccountReferenceNumberPrefix;
            return new VantivExpressAccountService.PaymentAccount
            {
                PaymentAccountType = VantivExpressAccountService.PaymentAccountType.CreditCard,
                PaymentAccountReferenceNumber = prefix + customerProfileId,
                PaymentAccountID = paymentProfileId
            };
        }

        /// <summary>
        /// A query selects by PaymentAccountID alone.
        /// </summary>
        protected virtual VantivExpressAccountService.PaymentAccountParameters GetPaymentAccountParameters(string paymentProfileId)
        {
            return new VantivExpressAccountService.PaymentAccountParameters
            {
                PaymentAccountID = paymentProfileId,
            };
        }

        /// <summary>
        /// Uses the transaction service's PaymentAccount type under the key "PaymentAccount". A
        /// null return means no extended parameters are sent.
        /// </summary>
        protected ExtendedParameters[] GetExtendedParameters(string paymentProfileId)
        {
            if (string.IsNullOrEmpty(paymentProfileId))
            {
                return null;
            }

            return new[]
            {
                new ExtendedParameters
                {
                    Key = "PaymentAccount",
                    Value = new PaymentAccount
                    {
                        PaymentAccountID = paymentProfileId
                    }
                }
            };
        }

        /// <summary>
        /// Only a concrete Dictionary is accepted, and anything else throws. Each of the four
        /// values takes the override when its key is present and otherwise the settings value, so a
        /// missing key resets that property rather than keeping an earlier override.
        /// </summary>
        protected override void OverrideSettingValues(IDictionary<string, string> settingValues)
        {
            if (!(settingValues is Dictionary<string, string>))
            {
                throw new ArgumentException("settingValues is not Dictionary<string, string>");
            }

            var overrideService = new PaymentGatewaySettingsOverrideService(settingValues as Dictionary<string, string>);
            this.AccountId = overrideService.GetOverrideSettingValueIfExists("AccountId", VantivExpressSettings.AccountId);
            this.AccountToken = overrideService.GetOverrideSettingValueIfExists("AccountToken", VantivExpressSettings.AccountToken);
            this.AcceptorId = overrideService.GetOverrideSettingValueIfExists("AcceptorId", VantivExpressSettings.AcceptorId);
            this.TerminalId = overrideService.GetOverrideSettingValueIfExists("TerminalId", VantivExpressSettings.TerminalId);
        }
    }

    /// <summary>
    /// Maps the QueryData XML: a root named Items holding repeated Item elements.
    /// </summary>
    [Serializable]
    [XmlRoot("Items")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global", Justification = "Used for framework, do not remove.")]
    public class PaymentProfileQueryData
    {
        /// <summary>
        /// Each Item element becomes one PaymentProfileData; GetStoredPaymentProfile reads only the
        /// first.
        /// </summary>
        [XmlElement("Item")]
        public List<PaymentProfileData> Profiles { get; set; }
    }

    /// <summary>
    /// Elements are matched by property name except where a name is given. GetStoredPaymentProfile
    /// reads TruncatedCardNumber, ExpirationMonth, ExpirationYear and PaymentBrand.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global", Justification = "Used for framework, do not remove.")]
    public class PaymentProfileData
    {
        /// <summary>
        /// The XML element ends in uppercase ID, while the property uses Id.
        /// </summary>
        [XmlElement("PaymentAccountID")]
        public string PaymentAccountId { get; set; }

        [XmlElement]
        public string PaymentAccountType { get; set; }

        [XmlElement]
        public string TruncatedCardNumber { get; set; }

        [XmlElement]
        public string ExpirationMonth { get; set; }

        [XmlElement]
        public string ExpirationYear { get; set; }

        [XmlElement]
        public string PaymentAccountReferenceNumber { get; set; }

        [XmlElement]
        public string BillingName { get; set; }

        [XmlElement]
        public string BillingAddress1 { get; set; }

        [XmlElement]
        public string BillingCity { get; set; }

        [XmlElement]
        public string BillingState { get; set; }

        [XmlElement]
        public string BillingZipcode { get; set; }

        [XmlElement]
        public string BillingEmail { get; set; }

        [XmlElement]
        public string BillingPhone { get; set; }

        [XmlElement]
        public string PaymentBrand { get; set; }

        /// <summary>
        /// Element names keep the uppercase spelling found in the XML.
        /// </summary>
        [XmlElement("PASSUpdaterBatchStatus")]
        public string PassUpdaterBatchStatus { get; set; }

        [XmlElement("PASSUpdaterStatus")]
        public string PassUpdaterStatus { get; set; }
    }
}
