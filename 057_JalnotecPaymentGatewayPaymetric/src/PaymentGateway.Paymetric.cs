/*
 * Sends payment transactions to a remote SOAP payment service on behalf of the platform's gateway
 * plug-in interface. SubmitTransaction applies any per-call merchant override, builds a one-packet
 * request from the card, amount and address through GetTransactionRequest, SetAddress and
 * SetCardType, and sends it synchronously through a client built by CreateClient. It then maps the
 * first returned packet to a SubmitTransactionResult. The client carries an endpoint behavior
 * whose message inspector puts a User-Agent header on each outgoing request. MerchantId is
 * instance state, so an override stays in effect for later calls on the same instance.
 */
namespace Jalnotec.PaymentGateway.Paymetric
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.Services;

    [DependencyName(Paymetric)]
    public class PaymentGatewayPaymetric : PaymentGatewayBase
    {
        /// <summary>
        /// Name passed to the DependencyName attribute above.
        /// </summary>
        public const string Paymetric = "Paymetric";
        /// <summary>
        /// CreateClient picks between this and ProductionUrl by TestMode, but only when the URL app
        /// setting is absent.
        /// </summary>
        internal static readonly Uri TestUrl = new Uri("https://cert-xipayapi.paymetric.com/PMXIGGE/XiPay30WS.asmx");
        internal static readonly Uri ProductionUrl = new Uri("https://xipayapi.paymetric.com/PMXIGGE/XiPay30WS.asmx");
        /// <summary>
        /// Key of the extra info item that is added only when TransactionTypeMessageType is
        /// non-empty.
        /// </summary>
        private const string TRTransTypeMsgTypeKey = "TR_TRANS_MSGTYPE";

        /// <summary>
        /// Read on every request for the expiration format, address choice, pre-authorization flag,
        /// endpoint mode and credentials.
        /// </summary>
        private readonly PaymetricSettings paymetricSettings;

        /// <summary>
        /// Copies three settings into properties; OverrideSettingValues may later replace
        /// MerchantId, but the other two keep their constructor values.
        /// </summary>
        public PaymentGatewayPaymetric(PaymetricSettings paymetricSettings)
        {
            this.paymetricSettings = paymetricSettings;
            MerchantId = paymetricSettings.MerchantId;
            TransactionTypeMessageType = paymetricSettings.TransactionTypeMessageType;
            SubmitTwoCharacterCardTypes = paymetricSettings.SubmitTwoCharacterCardTypes;
        }

        protected string MerchantId { get; set; }

        private string TransactionTypeMessageType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the gateway sends credit card types as two character values.
        /// </summary>
        private bool SubmitTwoCharacterCardTypes { get; set; }

        /// <summary>
        /// Always reports that reversals are supported.
        /// </summary>
        public override bool SupportsReversalTransaction => true;

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // A null parameter throws before any override or network work happens.
            _ = parameter ?? throw new ArgumentNullException(nameof(parameter));

            // Overrides are applied before the request is built, so the packet's MerchantID
            // already reflects them.
            if (parameter.OverridePaymentGatewaySettings != null)
            {
                OverrideSettingValues(parameter.OverridePaymentGatewaySettings);
            }

            var soapRequest = GetTransactionRequest(parameter);
            var client = CreateClient();
            // Blocks the calling thread until the SOAP reply arrives; a transport or fault
            // exception propagates to the caller.
            var response = client.SoapOpAsync(soapRequest).GetAwaiter().GetResult();
            // Only the first packet is read; a missing result, a null packet array or an empty one
            // all lead to the error result below.
            var transactionHeader = response.SoapOpResult?.packets?.FirstOrDefault();
            if (transactionHeader == null)
            {
                return new SubmitTransactionResult
                {
                    Success = false,
                    ResultCode = ResultCode.Error,
                    ResponseMessages = new List<string> { "Request returned no packet information!" },
                };
            }

            // The status code alone decides success: 0 or any positive code gives Success, and any
            // negative code gives Error. The message reads as "text (code)". ResponseToken holds
            // the returned TransactionID, the same header field a request fills from
            // OriginalRequestToken.
            var result = new SubmitTransactionResult
            {
                Success = transactionHeader.StatusCode >= 0,
                ResultCode = transactionHeader.StatusCode >= 0
                    ? ResultCode.Success
                    : ResultCode.Error,
                ResponseMessages = new List<string> { $"{transactionHeader.Message} ({transactionHeader.StatusCode})" },
                ResponseNumber = transactionHeader.AuthorizationCode,
                PciToken = parameter.CreditCard.CardNumber,
                ResponseToken = transactionHeader.TransactionID,
            };
            // SetAddress stored the address line under this key while the request was built, and
            // the result exposes it under the AddressLine1 key.
            if (parameter.Properties.TryGetValue("AddresLine1", out var address1))
            {
                result.Properties["AddressLine1"] = address1;
            }

            return result;
        }

        /// <summary>
        /// Builds a single-packet request whose one header holds amount, card, address, card type
        /// and any optional batch, pre-authorization and info-item fields.
        /// </summary>
        private IPackets GetTransactionRequest(SubmitTransactionParameter parameter)
        {
            // A missing card throws before any header field is set.
            var creditCard = parameter.CreditCard ?? throw new ArgumentNullException("CreditCard is required!");

            // The day is fixed at 1, and only month and year are formatted; for example, month 3
            // of 2027 gives "03/2027" with the MM/YYYY setting and "03/27" otherwise. An
            // out-of-range month or year throws.
            var expirationDate = new DateTime(creditCard.ExpirationYear, creditCard.ExpirationMonth, 1);
            // Credit amounts are negated before formatting, so 25.50 is sent as "-25.50".
            var transactionHeader = new ITransactionHeader
            {
                PacketOperation = (int)GetPacketOperation(parameter.TransactionType),
                Amount = IsRefundOrCredit(parameter.TransactionType)
                                 ? (decimal.MinusOne * parameter.Amount).ToString()
                                 : parameter.Amount.ToString(),
                MerchantID = MerchantId,
                CurrencyKey = parameter.CurrencyCode,
                CardHolderName = creditCard.CardHolderName,
                CardNumber = creditCard.CardNumber,
                CardExpirationDate = paymetricSettings.ExpirationDateFormat == "MM/YYYY"
                                         ? expirationDate.ToString("MM/yyyy")
                                         : expirationDate.ToString("MM/yy"),
                CardDataSource = "E",
                TransactionID = parameter.OriginalRequestToken,
            };

            // SetAddress runs here on every request, so the address line is always stored in
            // parameter.Properties before SubmitTransaction reads it.
            SetAddress(transactionHeader, parameter);
            SetCardType(transactionHeader, parameter);

            // This also matches Credit, because GetPacketOperation maps Credit to the same
            // operation.
            if (transactionHeader.PacketOperation == (int)PacketOperation.Authorization)
            {
                var date = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
                // The batch is the current date plus a half-day suffix: hour 9 yields "-00" and
                // hour 15 yields "-01".
                transactionHeader.BatchID = date.ToString("yyyyMMdd-") + (date.Hour < 12 ? "00" : "01");
            }

            // Only a true Authorization matches here, not Credit. It replaces the amount set above
            // with "0.00".
            if (paymetricSettings.PreAuthorizationsOnly && parameter.TransactionType == TransactionType.Authorization)
            {
                transactionHeader.Amount = "0.00";
                transactionHeader.Preauthorized = "true";
            }

            // The info item is appended rather than assigned, so any items already on the header
            // are kept. A null or empty array becomes a one-item array; otherwise the array is
            // copied into a new one that is one element longer.
            if (!string.IsNullOrEmpty(TransactionTypeMessageType))
            {
                var infoItem = new InfoItem();
                if (transactionHeader.InfoItems == null || transactionHeader.InfoItems.Length == 0)
                {
                    transactionHeader.InfoItems = new[] { infoItem };
                }
                else
                {
                    var infoItems = transactionHeader.InfoItems;
                    transactionHeader.InfoItems = new InfoItem[infoItems.Length + 1];
                    Array.Copy(infoItems, transactionHeader.InfoItems, infoItems.Length);
                    transactionHeader.InfoItems[transactionHeader.InfoItems.Length - 1] = infoItem;
                }

                infoItem.Key = TRTransTypeMsgTypeKey;
                infoItem.Value = TransactionTypeMessageType;
            }

            // count matches the single header in packets.
            var transactionRequest = new IPackets { count = 1, packets = new[] { transactionHeader } };

            return transactionRequest;
        }

        private void SetAddress(ITransactionHeader header, SubmitTransactionParameter parameter)
        {
            // Ship-to is used only when both the card's UseBillingAddress flag and the UseShipTo
            // setting are true; in every other case the bill-to address is sent.
            var address = parameter.CreditCard.UseBillingAddress && paymetricSettings.UseShipTo
                              ? parameter.ShipToAddress
                              : parameter.BillToAddress;

            // Passes the first address line to SubmitTransaction, which copies it into the result.
            parameter.Properties["AddresLine1"] = address.Address1;
            header.CardHolderAddress1 = address.Address1;
            header.CardHolderCity = address.City;
            header.CardHolderState = address.State;
            header.CardHolderZip = address.PostalCode;
            header.CardHolderCountry = address.Country;
        }

        private void SetCardType(ITransactionHeader header, SubmitTransactionParameter parameter)
        {
            // In two-character mode the card type is compared lowercase, so "Visa" and "VISA" both
            // give "vi". Any name outside the seven listed throws ArgumentException.
            if (SubmitTwoCharacterCardTypes)
            {
                string cardType = parameter.CreditCard.CardType.ToLower();
                header.CardType = cardType switch
                {
                    "american express" => "ax",
                    "mastercard" => "mc",
                    "discover" => "di",
                    "diner's" => "dc",
                    "maestro" => "sw",
                    "visa" => "vi",
                    "jcb" => "jc",
                    _ => throw new ArgumentException($"Card type {cardType} is unknown")
                };
                return;
            }

            // Outside two-character mode the card type is sent exactly as given.
            header.CardType = parameter.CreditCard.CardType;
        }

        private XiPayWSSoapClient CreateClient()
        {
            // App setting PaymentGateway.Paymetric.Url points both elsewhere (e.g. a local stand-in).
            var setting = Jalnotec.Common.Providers.AppSettingProvider.Current["PaymentGateway.Paymetric.Url"];
            // A non-null app setting wins even in test mode, and a malformed value throws from the
            // Uri constructor.
            var url = setting != null ? new Uri(setting) : paymetricSettings.TestMode ? TestUrl : ProductionUrl;
            var endpoint = new EndpointAddress(url);
            // TransportWithMessageCredential means HTTPS for the transport, with the username and
            // password sent as SOAP message credentials.
            // A plain http address (the setting's local stand-in) takes no security: Mono's WCF
            // lacks message credentials.
            var binding = new BasicHttpBinding { Security = new BasicHttpSecurity { Mode = url.Scheme == Uri.UriSchemeHttp ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.TransportWithMessageCredential } };
            // A new client is created for each transaction, so credentials and the behavior are
            // set on each one.
            var client = new XiPayWSSoapClient(binding, endpoint);
            client.ClientCredentials.UserName.UserName = paymetricSettings.Username;
            client.ClientCredentials.UserName.Password = paymetricSettings.Password;

            // The behavior adds the User-Agent message inspector when the client runtime is built.
            client.Endpoint.EndpointBehaviors.Add(new AddUserAgent());

            return client;
        }

        /// <summary>
        /// Only Credit is treated as a refund, and that is what triggers the negated amount.
        /// </summary>
        private static bool IsRefundOrCredit(TransactionType transactionType)
        {
            return transactionType == TransactionType.Credit;
        }

        /// <summary>
        /// Credit maps to Authorization and is told apart only by its negative amount. Any other
        /// transaction type throws NotSupportedException naming this class.
        /// </summary>
        private static PacketOperation GetPacketOperation(TransactionType transactionType)
        {
            switch (transactionType)
            {
                case TransactionType.Authorization:
                    return PacketOperation.Authorization;
                case TransactionType.Capture:
                    return PacketOperation.CaptureTransaction;
                case TransactionType.Sale:
                    return PacketOperation.SaleOperation;
                case TransactionType.Void:
                    return PacketOperation.VoidOperation;
                case TransactionType.Credit:
                    return PacketOperation.Authorization;
                default:
                    throw new NotSupportedException($"{transactionType} is not supported by {typeof(PaymentGatewayPaymetric).FullName}!");
            }
        }

        protected override void OverrideSettingValues(IDictionary<string, string> settingValues)
        {
            // The override service takes the concrete Dictionary type, so any other IDictionary
            // implementation is rejected here.
            if (!(settingValues is Dictionary<string, string>))
            {
                throw new ArgumentException("settingValues is not Dictionary<string, string>");
            }

            var paymentOptionsSettingsOverrideService = new PaymentGatewaySettingsOverrideService(settingValues as Dictionary<string, string>);
            // Only MerchantId can be overridden; when the key "MerchantId" is absent, the
            // configured value is restored.
            MerchantId = paymentOptionsSettingsOverrideService.GetOverrideSettingValueIfExists(nameof(MerchantId), paymetricSettings.MerchantId);
        }

        /// <summary>
        /// Handles sending the user agent along with the client post requests.
        /// </summary>
        private class AddTokenExHeadersInspector : IClientMessageInspector
        {
            /// <summary>
            /// Written verbatim as the User-Agent header value.
            /// </summary>
            private readonly string userAgent;

            public AddTokenExHeadersInspector(
                string userAgent = "User-Agent: Jalnotec/1.0.0 (PaymentGateway) Windows")
            {
                this.userAgent = userAgent;
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                // A message may arrive without an HTTP request property, so one is added first to
                // give the header write a target.
                if (!request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
                {
                    request.Properties.Add(HttpRequestMessageProperty.Name, new HttpRequestMessageProperty());
                }

                ((HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name]).Headers["User-Agent"] = userAgent;
                // No correlation state is needed, because AfterReceiveReply does nothing.
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }

        private class AddUserAgent : IEndpointBehavior
        {
            private readonly string userAgent;

            /// <summary>
            /// A null value makes ApplyClientBehavior use the inspector's default header value.
            /// </summary>
            public AddUserAgent(string userAgent = null)
            {
                this.userAgent = userAgent;
            }

            /// <summary>
            /// Registers the inspector on the client side, so it sees every request sent through
            /// this endpoint.
            /// </summary>
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                var inspector = userAgent == null ? new AddTokenExHeadersInspector() : new AddTokenExHeadersInspector(userAgent);
                clientRuntime.MessageInspectors.Add(inspector);
            }

            /// <summary>
            /// Only the client side needs work, so the binding, dispatch and validation hooks are
            /// left empty.
            /// </summary>
            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
            }

            public void Validate(ServiceEndpoint endpoint)
            {
            }
        }
    }
}
