/*
 * Adapts the platform's payment gateway plugin to a SOAP card-processing service with two
 * endpoints: a transactional service for authorizations, sales, captures, refunds and voids, and a
 * token service that stores, fetches and deletes saved cards. SubmitTransaction first applies any
 * per-website and per-call setting overrides to the credential properties. It then builds either a
 * raw-card request or a saved-card recurring-sale request and maps the numeric result code onto
 * the shared result type. Credentials live in mutable properties that every method reads, so an
 * override made by SubmitTransaction stays in effect for later calls on the same instance. Card
 * numbers and security codes pass through the token utilities before sending, and raw-card
 * requests may carry a Level III invoice built from the stored order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PaymentGateway.Cenpos.Level3;
using Jalnotec.PaymentGateway.Cenpos.TransactionalWebService;

namespace Jalnotec.PaymentGateway.Cenpos
{
    [DependencyName(PaymentGatewayCenpos.DependencyName)]
    public class PaymentGatewayCenpos : PaymentGatewayBase
    {
        public const string DependencyName = "Cenpos";
        public const string TestTransactionUrl = "https://abistaging.cenpos.net/6/transact.asmx";
        public const string ProductionTransactionUrl = "https://ww3.cenpos.net/6/transact.asmx";
        public const string TestTokenUrl = "https://abistaging.cenpos.net/6/8/tokens.asmx";
        public const string ProductionTokenUrl = "https://ww3.cenpos.net/6/8/tokens.asmx";

        /// <summary>
        /// A failed response whose result code is in this list is also marked as a connection error
        /// in SubmitTransaction. The field is public and mutable, so the set can be changed per
        /// instance.
        /// </summary>
        public List<int> ConnectionIssueResponseCodes = new List<int>() { 8, 99, 328, 996, 997, 998, 999 };

        /// <summary>
        /// Set only in the constructor, so per-website overrides in SubmitTransaction never change
        /// whether stored profiles are supported.
        /// </summary>
        protected readonly bool PaymentTokenizationEnabled;

        private readonly CenposSettings cenposSettings;
        private readonly TaxesSettings taxesSettings;
        private readonly ITokenExUtilities tokenExUtilities;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// Copies the current credentials and the Level III flag from settings into properties.
        /// SubmitTransaction may later overwrite them for a specific website or for per-call
        /// overrides, and every other method reads whatever values are left.
        /// </summary>
        public PaymentGatewayCenpos(CenposSettings cenposSettings, ITokenExUtilities tokenExUtilities, IUnitOfWorkFactory unitOfWorkFactory, TaxesSettings taxesSettings)
        {
            this.UserId = cenposSettings.UserId;
            this.Password = cenposSettings.Password;
            this.MerchantId = cenposSettings.MerchantId;
            this.EnableLevel3Data = cenposSettings.EnableLevel3Data;
            this.PaymentTokenizationEnabled = cenposSettings.PaymentTokenizationEnabled;
            this.cenposSettings = cenposSettings;
            this.taxesSettings = taxesSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        protected string UserId { get; set; }

        protected string Password { get; set; }

        protected int MerchantId { get; set; }

        protected bool EnableLevel3Data { get; set; }

        public override bool SupportsStoredPaymentProfiles
        {
            get
            {
                return this.PaymentTokenizationEnabled;
            }
        }

        /// <summary>
        /// The order of steps matters. The website override sets the base credentials, then
        /// OverrideSettingValues replaces single values, and only after that is the client built
        /// and the request filled from the properties.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            if (parameter.WebsiteId.HasValue)
            {
                this.cenposSettings.OverrideCurrentWebsite(parameter.WebsiteId.Value);
                // Tax settings are switched as well because AddLevel3Data checks VAT on them.
                this.taxesSettings.OverrideCurrentWebsite(parameter.WebsiteId.Value);
                this.UserId = this.cenposSettings.UserId;
                this.Password = this.cenposSettings.Password;
                this.MerchantId = this.cenposSettings.MerchantId;
                this.EnableLevel3Data = this.cenposSettings.EnableLevel3Data;
            }

            if (parameter.OverridePaymentGatewaySettings != null)
            {
                this.OverrideSettingValues(parameter.OverridePaymentGatewaySettings);
            }

            // The transaction type is passed so the token utilities can configure the client for
            // it.
            TransactionalClient transactionalCenposClient = this.GetTransactionalCenposClient(parameter.TransactionType);

            var result = new SubmitTransactionResult();

            // With no saved profile, raw card data goes in a ProcessCreditCard call; otherwise the
            // saved token is charged through ProcessCard.
            if (parameter.PaymentProfileId == null)
            {
                ProcessCreditCardRequest processCreditCardRequest = this.GetCardRequest(parameter);

                // Blocks on the async call to keep the synchronous plugin signature.
                ProcessCreditCardResponse creditCardResponse = transactionalCenposClient.ProcessCreditCardAsync(processCreditCardRequest).GetAwaiter().GetResult();

                // Only result code 0 counts as success. A missing authorization number becomes an
                // empty string. ResponseToken keeps the gateway reference number, which
                // GetCardRequest sends as ReferenceNumber when it comes back as
                // OriginalRequestToken for a capture, credit or void.
                result.Success = creditCardResponse.Result == 0;
                result.ResponseNumber = !string.IsNullOrEmpty(creditCardResponse.AutorizationNumber) ? creditCardResponse.AutorizationNumber : string.Empty;
                result.ResponseToken = creditCardResponse.ReferenceNumber;

                if (!result.Success)
                {
                    result.ResponseMessages.Add("Transaction Failed: " + creditCardResponse.Message + " Reference: " + creditCardResponse.ReferenceNumber);
                }

                // Code 0 is not in the list, so IsConnectionError is only ever set together with a
                // failure.
                if (this.ConnectionIssueResponseCodes.Contains(creditCardResponse.Result))
                {
                    result.IsConnectionError = true;
                }
            }
            else
            {
                // The saved-card response gets the same result mapping as the raw-card branch.
                ProcessCardRequest processCardRequest = this.GetSavedCardRequest(parameter);

                ProcessCardResponse creditCardResponse = transactionalCenposClient.ProcessCardAsync(processCardRequest).GetAwaiter().GetResult();

                result.Success = creditCardResponse.Result == 0;
                result.ResponseNumber = !string.IsNullOrEmpty(creditCardResponse.AutorizationNumber) ? creditCardResponse.AutorizationNumber : string.Empty;
                result.ResponseToken = creditCardResponse.ReferenceNumber;

                if (!result.Success)
                {
                    result.ResponseMessages.Add("Transaction Failed: " + creditCardResponse.Message + " Reference: " + creditCardResponse.ReferenceNumber);
                }

                if (this.ConnectionIssueResponseCodes.Contains(creditCardResponse.Result))
                {
                    result.IsConnectionError = true;
                }
            }

            // CreditCard may be null for saved-profile charges, in which case a null card number
            // is passed here.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);

            return result;
        }

        /// <summary>
        /// The token service returns every token saved under the customer code, and the one whose
        /// TokenId equals the requested profile id is picked.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            var tokenRequest = new GetTokenRequest
            {
                UserId = this.UserId,
                Password = this.Password,
                MerchantId = this.MerchantId,
                CustomerCode = parameter.CustomerNumber,
            };

            Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GetTokenResponse tokenResponse
                = this.GetTokenCenposClient(TransactionType.GetPaymentProfile).GetTokenAsync(tokenRequest).GetAwaiter().GetResult();

            var result = new GetStoredPaymentProfileResult { Success = tokenResponse.Result == 0 };
            if (!result.Success)
            {
                result.ResponseMessages.Add("Transaction Failed: " + tokenResponse.Message);
            }
            else
            {
                Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Token token = tokenResponse.Tokens.FirstOrDefault(x => x.TokenId == parameter.PaymentProfileId);

                // A missing token still leaves Success true with PaymentProfile null, so callers
                // need to check both.
                if (token == null)
                {
                    return result;
                }

                result.PaymentProfile = new Core.Plugins.PaymentGateway.Dtos.PaymentProfileDto
                {
                    PaymentProfileId = token.TokenId,
                    Address1 = token.CustomerBillingAddress,
                    PostalCode = token.CustomerZipCode,
                };
            }

            return result;
        }

        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            // The expiration date is the two-digit month followed by the year's digits from the
            // third on. For example, month 7 with a four-digit year ending in 29 gives 0729.
            var tokenRequest = new AddCardTokenRequest
            {
                UserId = this.UserId,
                MerchantId = this.MerchantId,
                Password = this.Password,
                Token = new Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.CardToken
                {
                    CardNumber = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber),
                    CardExpirationDate = parameter.CreditCard.ExpirationMonth.ToString("00") + parameter.CreditCard.ExpirationYear.ToString().Substring(2),
                    CardVerificationNumber = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true),
                    NameOnCard = parameter.CreditCard.CardHolderName,
                    CardType = parameter.CreditCard.CardType,
                    CustomerZipCode = parameter.BillToAddress.PostalCode,
                    CustomerEmailAddress = parameter.BillToAddress.Email,
                    CustomerBillingAddress = parameter.BillToAddress.Address1,
                    CustomerCode = parameter.CustomerNumber,
                },
            };
            AddCardTokenResponse tokenResponse =
                this.GetTokenCenposClient(TransactionType.StorePaymentProfile).AddCardTokenAsync(tokenRequest).GetAwaiter().GetResult();

            // Result codes 0, 3 and 606 all count as a stored card; any other code adds the
            // gateway message instead.
            var result = new StorePaymentProfileResult
            {
                Success =
                    tokenResponse.Result == 0 || tokenResponse.Result == 3 ||
                    tokenResponse.Result == 606
            };
            if (result.Success)
            {
                // CustomerProfileId holds the DependencyName constant, not an id returned by the
                // gateway.
                result.CustomerProfileId = PaymentGatewayCenpos.DependencyName;
                result.PaymentProfileId = tokenResponse.TokenId;
                result.MaskedCardNumber = tokenResponse.CardLastFourDigits;
            }
            else
            {
                result.ResponseMessages.Add("Transaction Failed: " + tokenResponse.Message);
            }

            return result;
        }

        /// <summary>
        /// Deletes the token by its id alone; only result code 0 counts as success.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            var tokenRequest = new Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteCardTokenRequest
            {
                UserId = this.UserId,
                Password = this.Password,
                MerchantId = this.MerchantId,
                TokenId = parameter.PaymentProfileId,
            };

            Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.DeleteCardTokenResponse tokenResponse
                = this.GetTokenCenposClient(TransactionType.RemovePaymentProfile).DeleteCardTokenAsync(tokenRequest).Result;

            var result = new RemoveStoredPaymentProfileResult { Success = tokenResponse.Result == 0 };
            if (!result.Success)
            {
                result.ResponseMessages.Add("Transaction Failed: " + tokenResponse.Message);
            }

            return result;
        }

        /// <summary>
        /// Maps platform transaction types to the gateway's names: Capture becomes SpecialForce and
        /// Credit becomes Refund. Any other type, such as the profile operations, gives an empty
        /// string.
        /// </summary>
        protected virtual string GetTransactionType(TransactionType transactionType)
        {
            string transactionTypeName = string.Empty;
            switch (transactionType)
            {
                case TransactionType.Authorization:
                    transactionTypeName = "Auth";
                    break;

                case TransactionType.Sale:
                    transactionTypeName = "Sale";
                    break;

                case TransactionType.Void:
                    transactionTypeName = "Void";
                    break;

                case TransactionType.Credit:
                    transactionTypeName = "Refund";
                    break;

                case TransactionType.Capture:
                    transactionTypeName = "SpecialForce";
                    break;
            }

            return transactionTypeName;
        }

        /// <summary>
        /// Every request carries the credentials, the mapped transaction type and the order
        /// reference as the invoice number. What else is sent depends on the type.
        /// </summary>
        protected virtual ProcessCreditCardRequest GetCardRequest(SubmitTransactionParameter parameter)
        {
            var creditCardRequest = new ProcessCreditCardRequest
            {
                UserId = this.UserId,
                Password = this.Password,
                MerchantId = this.MerchantId,
                TransactionType = this.GetTransactionType(parameter.TransactionType),
                InvoiceNumber = parameter.ReferenceNumber,
            };

            switch (parameter.TransactionType)
            {
                // A capture (force sale) and a credit (refund) are tied to the earlier transaction through its reference
                // number, so no card data is sent, only the amount.
                case TransactionType.Capture:
                case TransactionType.Credit:
                    creditCardRequest.ReferenceNumber = parameter.OriginalRequestToken;
                    creditCardRequest.Amount = parameter.Amount;
                    break;

                // A void sends no amount, only the earlier reference number and the last four
                // characters of the card number.
                case TransactionType.Void:
                    creditCardRequest.ReferenceNumber = parameter.OriginalRequestToken;
                    creditCardRequest.CardLastFourDigits = parameter.CreditCard.CardNumber.Substring(parameter.CreditCard.CardNumber.Length - 4);
                    break;

                // Authorizations, sales and any other type send full card and billing data. The
                // card number and security code pass through the token utilities first.
                default:
                    creditCardRequest.NameOnCard = parameter.CreditCard.CardHolderName;
                    creditCardRequest.Amount = parameter.Amount;
                    creditCardRequest.CardExpirationDate = parameter.CreditCard.ExpirationMonth.ToString("00") + parameter.CreditCard.ExpirationYear.ToString().Substring(2);
                    creditCardRequest.CardNumber = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber);
                    // With BypassCvv the security code is left null and never passed to the token
                    // utilities.
                    creditCardRequest.CardVerificationNumber = parameter.BypassCvv ? null : this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true);
                    creditCardRequest.CurrencyCode = parameter.CurrencyCode;
                    creditCardRequest.CustomerBillingAddress = parameter.BillToAddress.Address1;
                    creditCardRequest.CustomerCity = parameter.BillToAddress.City;
                    creditCardRequest.CustomerEmailAddress = parameter.BillToAddress.Email;
                    creditCardRequest.CustomerPhone = parameter.BillToAddress.Phone;
                    creditCardRequest.CustomerState = parameter.BillToAddress.State;
                    creditCardRequest.CustomerZipCode = parameter.BillToAddress.PostalCode;
                    creditCardRequest.CustomerCode = parameter.CustomerNumber;
                    // Tax is always sent as zero here; VAT, when enabled, appears only in the
                    // Level III header amount.
                    creditCardRequest.TaxAmount = decimal.Zero;

                    // Level III data is added only in this branch. It stays null when the flag is
                    // off or when no order matches.
                    if (this.EnableLevel3Data)
                    {
                        creditCardRequest.InvoiceDetail = this.AddLevel3Data(parameter);
                    }

                    break;
            }

            return creditCardRequest;
        }

        /// <summary>
        /// Builds the Level III invoice from the stored order matching the reference number and
        /// serializes it to XML. It then strips every whitespace run, including those inside values
        /// such as item descriptions, and replaces everything before the Header element with a
        /// LevelIIIData opening tag. The XML declaration and root opening tag are dropped this way,
        /// while the serializer's closing root tag stays as written.
        /// </summary>
        private string AddLevel3Data(SubmitTransactionParameter parameter)
        {
            // A missing order makes the whole invoice null rather than sending partial data.
            CustomerOrder cart = this.GetCart(this.unitOfWorkFactory.GetUnitOfWork(), parameter);

            if (cart is null)
            {
                return null;
            }

            var level3Data = new Level3Data();
            var orderDataSerializer = new XmlSerializer(level3Data.GetType());
            var regEx = new Regex(@"\s+");
            var orderDataWriter = new StringWriter();
            ICollection<OrderLine> orderLines = cart.OrderLines;
            var counter = 0;

            // The order date uses local server time in yyMMdd form. Discount and duty are always
            // zero, and the VAT invoice reference is always empty.
            level3Data.Header = new Jalnotec.PaymentGateway.Cenpos.Level3.Header
            {
                Destinationcountrycode = parameter.ShipToAddress.Country,
                ShiptofromZIPcode = parameter.ShipToAddress.PostalCode,
                Orderdate = DateTime.Now.ToString("yyMMdd"),
                Freightshippingamount = cart.ShippingCharges,
                VATinvoicereferencenumber = string.Empty,
                CustomerCode = parameter.ErpNumber,
                Discountamount = 0M,
                Dutyamount = 0M
            };

            // The VAT amount is local plus state tax, rounded as currency; with VAT disabled it is
            // left unset.
            if (this.taxesSettings.IsVatEnabled())
            {
                level3Data.Header.VATtaxamountrate = NumberHelper.RoundCurrency(cart.LocalTax + cart.StateTax);
            }

            // The array is sized from the line count and filled by counter in collection order, so
            // each product sits at the same position as its line in OrderLines.
            level3Data.Products = new Level3.Product[orderLines.Count];
            foreach (OrderLine orderLine in orderLines)
            {
                // Unspsc and ErpNumber need Product loaded, which GetCart does through its
                // include.
                level3Data.Products[counter] = new Level3.Product
                {
                    LineItemTotal = orderLine.TotalNetPrice,
                    UnitCost = orderLine.UnitNetPrice,
                    ItemCommodityCode = orderLine.Product.Unspsc,
                    UnitofMeasureCode = orderLine.UnitOfMeasure,
                    ProductCode = orderLine.Product.ErpNumber,
                    ItemDescription = orderLine.Description,
                    ItemSequenceNumber = orderLine.Line,
                    Quantity = orderLine.QtyOrdered
                };
                ++counter;
            }

            // A single empty note is always included.
            level3Data.Notes = new Note[] { new Note() };
            orderDataSerializer.Serialize(orderDataWriter, level3Data);
            // Whitespace removal turns, for example, "<Quantity> 2 </Quantity>" into
            // "<Quantity>2</Quantity>".
            var s = regEx.Replace(orderDataWriter.ToString(), string.Empty);
            // Cutting at the first "<Header>" depends on the header element keeping that name.
            // Since the header is always set above, the element is present.
            s = "<LevelIIIData>" + s.Substring(s.IndexOf("<Header>"));
            return s;
        }

        /// <summary>
        /// Reads the order without change tracking, matching OrderNumber to the transaction
        /// reference number. It loads the ship-to country, the placing user, and the lines with
        /// their products. When nothing matches it logs a warning and returns null.
        /// </summary>
        private CustomerOrder GetCart(IUnitOfWork unitOfWork, SubmitTransactionParameter parameter)
        {
            var cart = unitOfWork.GetRepository<CustomerOrder>()
                .GetTableAsNoTracking()
                .Include(o => o.ShipTo).ThenInclude(st => st.Country)
                .Include(o => o.PlacedByUserProfile)
                .Include(o => o.OrderLines).ThenInclude(ol => ol.Product)
                .FirstOrDefault(o => o.OrderNumber == parameter.ReferenceNumber);

            if (cart == null)
            {
                LogHelper.For(this).Warn($"Cart for OrderNumber `{parameter.ReferenceNumber}` was not found.");
                return null;
            }

            return cart;
        }

        /// <summary>
        /// Charges a saved token as a RecurringSale2 transaction. The token id is the profile id
        /// and merchant id joined by a pipe, so profile abc under merchant 42 gives abc|42. When
        /// CreditCard is null, both parts of the expiration date are null and concatenate to an
        /// empty string.
        /// </summary>
        protected virtual ProcessCardRequest GetSavedCardRequest(SubmitTransactionParameter parameter)
        {
            var savedCardRequest = new ProcessCardRecurringSaleRequest
            {
                UserId = this.UserId,
                Password = this.Password,
                MerchantId = this.MerchantId,
                Amount = parameter.Amount,
                CardExpirationDate = parameter.CreditCard?.ExpirationMonth.ToString("00") + parameter.CreditCard?.ExpirationYear.ToString().Substring(2),
                CustomerCode = parameter.CustomerNumber,
                CustomerBillingAddress = parameter.BillToAddress.Address1,
                CustomerEmailAddress = parameter.BillToAddress.Email,
                CustomerZipCode = parameter.BillToAddress.PostalCode,
                InvoiceNumber = parameter.ReferenceNumber,
                CurrencyCode = parameter.CurrencyCode,
                TransactionType = "RecurringSale2",
                RecurringSaleTokenId = parameter.PaymentProfileId + "|" + this.MerchantId.ToString()
            };

            return savedCardRequest;
        }

        /// <summary>
        /// Accepts only a concrete Dictionary and otherwise throws ArgumentException. Keys are the
        /// property names UserId, Password and MerchantId. An absent key falls back to the settings
        /// value, which after a website override in SubmitTransaction is that website's.
        /// EnableLevel3Data cannot be overridden here.
        /// </summary>
        protected override void OverrideSettingValues(IDictionary<string, string> settingValues)
        {
            if (!(settingValues is Dictionary<string, string>))
            {
                throw new ArgumentException("settingValues is not Dictionary<string, string>");
            }

            var overrideService = new PaymentGatewaySettingsOverrideService(settingValues as Dictionary<string, string>);

            this.UserId = overrideService.GetOverrideSettingValueIfExists(nameof(this.UserId), this.cenposSettings.UserId);
            this.Password = overrideService.GetOverrideSettingValueIfExists(nameof(this.Password), this.cenposSettings.Password);
            this.MerchantId = overrideService.GetOverrideSettingValueIfExists(nameof(this.MerchantId), this.cenposSettings.MerchantId);
        }

        /// <summary>
        /// App setting PaymentGateway.Cenpos.Url points both hosts elsewhere (e.g. a local stand-in),
        /// keeping the service's path; a plain http address takes no transport security.
        /// </summary>
        private static string ServiceUrl(string url)
        {
            var host = AppSettingProvider.Current["PaymentGateway.Cenpos.Url"];
            // Without the app setting, the built-in url is used unchanged. With it, a trailing
            // slash is trimmed from the host before the url's absolute path, which starts with a
            // slash, is appended, so the two never double.
            return host == null ? url : host.TrimEnd('/') + new Uri(url).AbsolutePath;
        }

        /// <summary>
        /// TestMode picks the staging or production transactional url before ServiceUrl may
        /// redirect it. A new client is built on each call.
        /// </summary>
        protected virtual TransactionalClient GetTransactionalCenposClient(TransactionType transactionType)
        {
            var remoteAddress = new EndpointAddress(ServiceUrl(!this.cenposSettings.TestMode ? PaymentGatewayCenpos.ProductionTransactionUrl : PaymentGatewayCenpos.TestTransactionUrl));
            // An http address gets no transport security, while https or any other scheme uses
            // transport security. Message size, buffer and reader quotas are raised to their
            // maximums so large responses are not rejected.
            var httpBinding = new BasicHttpBinding(remoteAddress.Uri.Scheme == Uri.UriSchemeHttp ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                AllowCookies = true,
                Name = "BasicHttpBinding_Transactional"
            };
            var transactionalClient = new TransactionalClient(httpBinding, remoteAddress);

            // The token utilities may reconfigure the client depending on the transaction type.
            this.tokenExUtilities.SetUpTokenExIfNecessary(transactionalClient, transactionType);

            return transactionalClient;
        }

        /// <summary>
        /// Mirrors the transactional client for the token service, with the same TestMode choice,
        /// security rule and size limits but no binding name.
        /// </summary>
        protected virtual TokensClient GetTokenCenposClient(TransactionType transactionType)
        {
            var endpointAddress = new EndpointAddress(ServiceUrl(!this.cenposSettings.TestMode ? PaymentGatewayCenpos.ProductionTokenUrl : PaymentGatewayCenpos.TestTokenUrl));
            var basicHttpBinding = new BasicHttpBinding(endpointAddress.Uri.Scheme == Uri.UriSchemeHttp ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                AllowCookies = true
            };

            var tokensClient = new TokensClient(basicHttpBinding, endpointAddress);

            this.tokenExUtilities.SetUpTokenExIfNecessary(tokensClient, transactionType);

            return tokensClient;
        }
    }
}
