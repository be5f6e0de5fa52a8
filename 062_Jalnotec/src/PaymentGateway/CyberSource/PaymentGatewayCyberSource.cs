/*
 * Implements the CyberSource payment gateway plugin. It turns platform transaction and
 * payment-profile requests into CyberSource SOAP request messages, sends them through a
 * TransactionProcessorClient and maps the replies back to platform result objects. Configuration
 * is copied from CyberSourceSettings once, in the constructor. Each public operation follows the
 * same order: CreateRequestMessage builds the common header, the operation adds card, address,
 * totals and service blocks, and CreateTransactionProcessorClient sends the request and waits for
 * the reply. An "accept" decision means success, and any other decision gets a text from
 * BuildRejectMessage. Card numbers and security codes go through ITokenExUtilities before they are
 * placed in a card block.
 */
namespace Jalnotec.PaymentGateway.CyberSource
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.PaymentGateway.CyberSource.CyberSourceService;

    /// <summary>
    /// Registered under the name CyberSource, the same value the settings group's dependency
    /// expects in the PaymentSettings Gateway field.
    /// </summary>
    [DependencyName("CyberSource")]
    public class PaymentGatewayCyberSource : PaymentGatewayBase
    {
        /// <summary>
        /// These readonly fields hold the values read from the settings in the constructor. A later
        /// settings change does not reach an existing instance.
        /// </summary>
        protected readonly string MerchantId;

        protected readonly bool PaymentTokenizationEnabled;

        protected readonly string ServiceUrl;

        protected readonly string TransactionKey;
        protected readonly bool AddProductsToRequest;
        private readonly ITokenExUtilities tokenExUtilities;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// Holds the reason codes that CreateSubmitTransactionResult flags as connection errors.
        /// The field is public and mutable, so a caller or subclass can change the list after
        /// construction.
        /// </summary>
        public List<string> ConnectionIssueResponseCodes;

        public PaymentGatewayCyberSource(CyberSourceSettings cyberSourceSettings, ITokenExUtilities tokenExUtilities, IUnitOfWorkFactory unitOfWorkFactory)
        {
            // The merchant ID serves twice: as merchantID in every request header and as the user
            // name on every client.
            this.MerchantId = cyberSourceSettings.MerchantId;
            this.PaymentTokenizationEnabled = cyberSourceSettings.PaymentTokenizationEnabled;
            // App setting PaymentGateway.CyberSource.Url points both elsewhere (e.g. a local stand-in).
            this.ServiceUrl = AppSettingProvider.Current["PaymentGateway.CyberSource.Url"]
                ?? (cyberSourceSettings.SendToProduction ? "https://ics2wsa.ic3.com/commerce/1.x/transactionProcessor"
                : "https://ics2wstesta.ic3.com/commerce/1.x/transactionProcessor");
            this.TransactionKey = cyberSourceSettings.TransactionKey;
            this.AddProductsToRequest = cyberSourceSettings.AddProductsToRequest;

            this.tokenExUtilities = tokenExUtilities;
            this.unitOfWorkFactory = unitOfWorkFactory;

            // Contains 150, 151, 152, 236 and 250. BuildRejectMessage gives 250 its own timeout
            // text, separate from the retry text of the other four. Code 234 is not in the list,
            // so its reply is not flagged as a connection error.
            this.ConnectionIssueResponseCodes = new List<string>
            {
                "150",
                "151",
                "152",
                "236",
                "250"
            };
        }

        #region Capability Properties

        /// <summary>
        /// Follows the vault setting directly, so turning PaymentTokenizationEnabled off tells the
        /// platform that this gateway cannot store payment profiles.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles
        {
            get
            {
                return this.PaymentTokenizationEnabled;
            }
        }

        #endregion

        #region IPaymentGateway Method Implementations

        /// <summary>
        /// Builds one request for any transaction type. Optional fingerprint and product lines come
        /// first, then the merchant reference. Card, profile and addresses are added only for
        /// authorizations and sales, and totals for every type except void. SetupServices then
        /// picks the service blocks before the request is sent. For example, a Capture carries no
        /// card or address, only the amount, currency and a capture service that points at the
        /// original request.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            var request = this.CreateRequestMessage();

            // The device fingerprint is added only when it is not blank. Otherwise the field stays
            // unset.
            if (parameter.Fingerprint.IsNotBlank())
            {
                request.deviceFingerprintID = parameter.Fingerprint;
            }

            // The order is looked up only when the setting is on. If GetCart finds no order, it
            // returns null. The request then carries no items and the transaction still goes
            // ahead.
            if (this.AddProductsToRequest)
            {
                var customerCart = this.GetCart(this.unitOfWorkFactory.GetUnitOfWork(), parameter);
                if (customerCart != null)
                {
                    // Each order line becomes one Item. The line number serves as its id, and
                    // numbers are formatted with InvariantCulture so the decimal separator does
                    // not depend on the server culture. QtyOrdered passes through Convert.ToInt32
                    // to become a whole-number quantity string.
                    request.item = customerCart.OrderLines.Select(orderLine => new Item
                    {
                        id = (orderLine.Line).ToString(System.Globalization.CultureInfo.InvariantCulture),
                        productCode = orderLine.Product.ProductCode,
                        productName = orderLine.Product.ShortDescription,
                        quantity = Convert.ToInt32(orderLine.QtyOrdered).ToString(System.Globalization.CultureInfo.InvariantCulture),
                        unitPrice = orderLine.UnitListPrice.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        productSKU = orderLine.Product.Sku
                    }).ToArray();
                }
            }

            // The same ReferenceNumber also served as the OrderNumber for the cart lookup above.
            request.merchantReferenceCode = parameter.ReferenceNumber;

            // Follow-up types such as capture, credit, void and reversal get no card, profile or
            // addresses. They identify the earlier request through the tokens that SetupServices
            // sets.
            if (parameter.TransactionType == TransactionType.Authorization || parameter.TransactionType == TransactionType.Sale)
            {
                // A card block is sent only when a card number is present. If a profile ID is also
                // given, the request carries both the card and the subscription.
                if (parameter.CreditCard != null && !string.IsNullOrWhiteSpace(parameter.CreditCard.CardNumber))
                {
                    request.card = this.CreateCard(parameter.CreditCard, parameter.BypassCvv);
                }

                if (!string.IsNullOrWhiteSpace(parameter.PaymentProfileId))
                {
                    request.recurringSubscriptionInfo = new RecurringSubscriptionInfo
                    {
                        subscriptionID = parameter.PaymentProfileId
                    };
                }

                // This reads CardHolderName from CreditCard without a null check, so
                // authorizations and sales need a card object even when paying by
                // stored profile.
                request.billTo = this.CreateBillTo(parameter.BillToAddress, parameter.CreditCard.CardHolderName, parameter.IpAddress);
                // The ship-to block copies the address names as they are, with none of the
                // card-holder fallback that CreateBillTo applies.
                request.shipTo = this.CreateShipTo(parameter.ShipToAddress);
            }

            // Every type except void sends the amount, including capture, credit and reversal. For
            // example, an Amount of 12.5 becomes "12.5" under InvariantCulture, never "12,5".
            if (parameter.TransactionType != TransactionType.Void)
            {
                request.purchaseTotals = new PurchaseTotals
                {
                    grandTotalAmount = parameter.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                    currency = parameter.CurrencyCode
                };
            }

            // Services are chosen only after all data fields are in place. Without this call,
            // authorization and sale requests would carry no service to run.
            this.SetupServices(parameter, request);

            // Each call gets a new client. GetAwaiter().GetResult() blocks until the reply
            // arrives, and a failure in the call surfaces as its own exception rather than an
            // AggregateException.
            var replyMessage = this.CreateTransactionProcessorClient(parameter.TransactionType).runTransactionAsync(request).GetAwaiter().GetResult().replyMessage;
            var result = this.CreateSubmitTransactionResult(replyMessage);

            // Receives the raw card number, or null when the parameter has no card, together with
            // the already built result.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);

            return result;

        }

        /// <summary>
        /// Retrieves a stored subscription by its profile ID. The customer number is sent as the
        /// merchant reference.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            var result = new GetStoredPaymentProfileResult();

            var request = this.CreateRequestMessage();
            request.merchantReferenceCode = parameter.CustomerNumber;
            request.recurringSubscriptionInfo = new RecurringSubscriptionInfo
            {
                subscriptionID = parameter.PaymentProfileId
            };
            request.paySubscriptionRetrieveService = new PaySubscriptionRetrieveService { run = "true" };

            var replyMessage = this.CreateTransactionProcessorClient(TransactionType.GetPaymentProfile).runTransactionAsync(request).GetAwaiter().GetResult().replyMessage;
            // Only a decision of "accept", compared without regard to case, counts as success. Any
            // other decision adds the reject text and leaves PaymentProfile unset.
            result.Success = replyMessage.decision.EqualsIgnoreCase("accept");

            if (!result.Success)
            {
                result.ResponseMessages.Add(this.BuildRejectMessage(replyMessage));
            }
            else
            {
                // The masked number and the subscription ID come straight from the retrieve reply.
                // Expiration is the month and year strings joined by "/", with no padding or
                // checks.
                result.PaymentProfile = new PaymentProfileDto
                {
                    PaymentProfileId = replyMessage.paySubscriptionRetrieveReply.subscriptionID,
                    MaskedCardNumber = replyMessage.paySubscriptionRetrieveReply.cardAccountNumber,
                    Expiration = replyMessage.paySubscriptionRetrieveReply.cardExpirationMonth + "/" + replyMessage.paySubscriptionRetrieveReply.cardExpirationYear
                };
            }

            return result;
        }

        /// <summary>
        /// Creates an on-demand subscription from the card and billing address without charging it.
        /// The subscription ID returned becomes the PaymentProfileId that SubmitTransaction,
        /// GetStoredPaymentProfile and RemoveStoredPaymentProfile later send.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            var request = this.CreateRequestMessage();
            request.merchantReferenceCode = parameter.CustomerNumber;
            // CreateCard fetches the security code through tokenEx, and the next line then
            // overwrites it with an empty string, so this request carries no card verification
            // number.
            request.card = this.CreateCard(parameter.CreditCard);
            request.card.cvNumber = string.Empty;
            // The card holder name is read here without a null check on CreditCard. No IP address
            // is sent for profile creation.
            request.billTo = this.CreateBillTo(parameter.BillToAddress, parameter.CreditCard.CardHolderName, null);
            // Only the currency is set. There is no amount, because no charge is made.
            request.purchaseTotals = new PurchaseTotals { currency = parameter.CurrencyCode };
            request.recurringSubscriptionInfo = new RecurringSubscriptionInfo { frequency = "on-demand" };
            request.paySubscriptionCreateService = new PaySubscriptionCreateService { run = "true" };

            var replyMessage = this.CreateTransactionProcessorClient(TransactionType.StorePaymentProfile).runTransactionAsync(request).GetAwaiter().GetResult().replyMessage;
            var result = new StorePaymentProfileResult { Success = replyMessage.decision.EqualsIgnoreCase("accept") };

            if (result.Success)
            {
                // The customer profile ID is always the fixed text "CyberSource". Only the
                // subscription ID differs between stored profiles.
                result.CustomerProfileId = "CyberSource";
                result.PaymentProfileId = replyMessage.paySubscriptionCreateReply.subscriptionID;
            }
            else
            {
                result.ResponseMessages.Add(this.BuildRejectMessage(replyMessage));
            }

            return result;
        }

        /// <summary>
        /// Deletes a subscription by its profile ID. The result carries a message only on failure.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            var request = this.CreateRequestMessage();
            request.merchantReferenceCode = parameter.CustomerNumber;
            request.recurringSubscriptionInfo = new RecurringSubscriptionInfo
            {
                subscriptionID = parameter.PaymentProfileId
            };
            request.paySubscriptionDeleteService = new PaySubscriptionDeleteService { run = "true" };

            var replyMessage = this.CreateTransactionProcessorClient(TransactionType.RemovePaymentProfile).runTransactionAsync(request).GetAwaiter().GetResult().replyMessage;
            var result = new RemoveStoredPaymentProfileResult { Success = replyMessage.decision.EqualsIgnoreCase("accept") };

            if (!result.Success)
            {
                result.ResponseMessages.Add(this.BuildRejectMessage(replyMessage));
            }

            return result;
        }

        #endregion

        #region Processes

        /// <summary>
        /// Creates the request message.
        /// </summary>
        /// <returns>The request message.</returns>
        protected virtual RequestMessage CreateRequestMessage()
        {
            // Every request starts from this header. clientEnvironment joins the platform name and
            // the OS version string with no separator between them.
            return new RequestMessage
            {
                merchantID = this.MerchantId,
                clientLibrary = ".NET WCF",
                clientLibraryVersion = Environment.Version.ToString(),
                clientEnvironment = Environment.OSVersion.Platform + Environment.OSVersion.Version.ToString()
            };
        }

        /// <summary>
        /// Creates the card.
        /// </summary>
        /// <param name="creditCard">The credit card.</param>
        /// <returns>The card.</returns>
        protected virtual Card CreateCard(CreditCardDto creditCard)
        {
            // Passes false, so the security code is looked up and included.
            return this.CreateCard(creditCard, false);
        }

        /// <summary>
        /// Creates the card.
        /// </summary>
        /// <param name="creditCard">The credit card.</param>
        /// <param name="bypassCvv">Whether the security code is left out.</param>
        /// <returns>The card.</returns>
        protected virtual Card CreateCard(CreditCardDto creditCard, bool bypassCvv)
        {
            // GetCyberSourceCardType throws for an unknown card type. That happens here, so the
            // request is never sent. The account number and security code are passed to
            // GetTokenExValue with different flags, false and true. When bypassCvv is set,
            // cvNumber stays null and no lookup is made.
            return new Card
            {
                cardType = this.GetCyberSourceCardType(creditCard.CardType),
                accountNumber = this.tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                expirationMonth = creditCard.ExpirationMonth.ToString(System.Globalization.CultureInfo.InvariantCulture),
                expirationYear = creditCard.ExpirationYear.ToString(System.Globalization.CultureInfo.InvariantCulture),
                fullName = creditCard.CardHolderName,
                cvNumber = bypassCvv ? null : this.tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true)
            };
        }

        /// <summary>
        /// Creates the bill to.
        /// </summary>
        /// <param name="address">The customer's address.</param>
        /// <param name="creditCardCardHolderName">The credit card card holder name.</param>
        /// <param name="ipAddress">The ipAddress</param>
        /// <returns>The bill to.</returns>
        protected virtual BillTo CreateBillTo(CreditCardAddressDto address, string creditCardCardHolderName, string ipAddress)
        {
            // If either the first or the last name is blank, both are replaced from the card
            // holder name, split at its first space. For example, "A B C" gives first name "A" and
            // last name "B C". A name with no space, or one starting with a space (index 0),
            // raises ArgumentException. The holder name must be non-null whenever the fallback is
            // taken.
            string addressFirstName = address.FirstName;
            string addressLastName = address.LastName;
            if (string.IsNullOrWhiteSpace(addressFirstName) || string.IsNullOrWhiteSpace(addressLastName))
            {
                var separatorIndex = creditCardCardHolderName.IndexOf(' ');
                if (separatorIndex > 0)
                {
                    addressFirstName = creditCardCardHolderName.Substring(0, separatorIndex);
                    addressLastName = creditCardCardHolderName.Substring(separatorIndex + 1, creditCardCardHolderName.Length - (separatorIndex + 1));
                }
                else
                {
                    throw new ArgumentException("Customer's First name and Last name should be specified.");
                }
            }
            // The remaining fields are copied unchanged. ipAddress may be null, as it is when
            // StorePaymentProfile calls this method.
            return new BillTo
            {
                firstName = addressFirstName,
                middleName = address.MiddleName,
                lastName = addressLastName,
                company = address.Company,
                street1 = address.Address1,
                street2 = address.Address2,
                city = address.City,
                state = address.State,
                postalCode = address.PostalCode,
                country = address.Country,
                email = address.Email,
                phoneNumber = address.Phone,
                ipAddress = ipAddress
            };
        }

        /// <summary>
        /// Creates the ship to.
        /// </summary>
        /// <param name="address">The customer's address.</param>
        /// <returns>The ship to.</returns>
        protected virtual ShipTo CreateShipTo(CreditCardAddressDto address)
        {
            // Names are copied without any fallback, and no IP address is set. Blank names pass
            // through as they are.
            return new ShipTo
            {
                firstName = address.FirstName,
                middleName = address.MiddleName,
                lastName = address.LastName,
                company = address.Company,
                street1 = address.Address1,
                street2 = address.Address2,
                city = address.City,
                state = address.State,
                postalCode = address.PostalCode,
                country = address.Country,
                email = address.Email,
                phoneNumber = address.Phone
            };
        }

        /// <summary>
        /// Setups the services.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="request">The request.</param>
        protected virtual void SetupServices(SubmitTransactionParameter parameter, RequestMessage request)
        {
            // Each transaction type switches on its own services. A sale runs
            // authorization and capture in one request. Follow-up types point at the earlier
            // request by its number and token. Types not listed add no service.
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                    request.ccAuthService = new CCAuthService
                    {
                        run = "true"
                    };
                    break;
                case TransactionType.Sale:
                    request.ccAuthService = new CCAuthService
                    {
                        run = "true"
                    };
                    request.ccCaptureService = new CCCaptureService
                    {
                        run = "true"
                    };
                    break;
                // Capture points at the authorization request by its number and token. Like
                // credit, void and reversal, it also repeats the original token as the
                // request-level orderRequestToken.
                case TransactionType.Capture:
                    request.ccCaptureService = new CCCaptureService
                    {
                        run = "true", 
                        authRequestID = parameter.OriginalRequestNumber,
                        authRequestToken = parameter.OriginalRequestToken
                    };
                    request.orderRequestToken = parameter.OriginalRequestToken;

                    break;
                // Credit refers to a capture request, whereas capture and reversal refer to an
                // authorization request.
                case TransactionType.Credit:

                    request.ccCreditService = new CCCreditService
                    {
                        run = "true", 
                        captureRequestID = parameter.OriginalRequestNumber, 
                        captureRequestToken = parameter.OriginalRequestToken
                    };
                    request.orderRequestToken = parameter.OriginalRequestToken;
                    break;

                // Void sends no purchaseTotals because SubmitTransaction leaves them out for this
                // type. Only the earlier request is referenced.
                case TransactionType.Void:
                    request.voidService = new VoidService
                    {
                        run = "true", 
                        voidRequestID = parameter.OriginalRequestNumber, 
                        voidRequestToken= parameter.OriginalRequestToken
                    };

                    request.orderRequestToken = parameter.OriginalRequestToken;
                    break;
                // Reversal cancels an authorization by its number and token, and it still carries
                // the amount that SubmitTransaction set.
                case TransactionType.Reversal:
                    request.ccAuthReversalService = new CCAuthReversalService() 
                    { 
                        run = "true", 
                        authRequestID = parameter.OriginalRequestNumber, 
                        authRequestToken = parameter.OriginalRequestToken
                        
                    };
                    request.orderRequestToken = parameter.OriginalRequestToken;
                    break;
            }
        }

        /// <summary>
        /// Creates the transaction processor client.
        /// </summary>
        /// <param name="transactionType">Transaction type.</param>
        /// <returns>The transaction processor client.</returns>
        protected virtual TransactionProcessorClient CreateTransactionProcessorClient(TransactionType transactionType)
        {
            // A new client is built for each call. Its endpoint is ServiceUrl, and the merchant ID
            // and transaction key serve as user name and password. The tokenEx setup runs last and
            // depends on the transaction type, so it can change the endpoint or credentials set
            // here.
            var client = new TransactionProcessorClient();
            client.Endpoint.Address = new System.ServiceModel.EndpointAddress(this.ServiceUrl);
            client.ChannelFactory.Credentials.UserName.UserName = this.MerchantId;
            client.ChannelFactory.Credentials.UserName.Password = this.TransactionKey;

            this.tokenExUtilities.SetUpTokenExIfNecessary(client, transactionType);

            return client;
        }

        /// <summary>
        /// Gets the CyberSource card type.
        /// </summary>
        /// <param name="cardType">Type of card.</param>
        /// <returns>The card type code.</returns>
        protected virtual string GetCyberSourceCardType(string cardType)
        {
            // The type is lowercased first, so names with and without spaces both match in any
            // case. For example, "Master Card" becomes "master card" and maps to "002". A null
            // card type fails at ToLower, and any other name throws NotSupportedException.
            switch (cardType.ToLower())
            {
                case "visa": return "001";
                case "master card":
                case "mastercard": return "002";
                case "american express":
                case "americanexpress": return "003";
                case "discover": return "004";
                case "diners club":
                case "dinersclub": return "005";
                case "carte blanche":
                case "carteblanche": return "006";
                case "jcb": return "007";
                default:
                    throw new NotSupportedException("Not supported credit card type.");
            }
        }

        /// <summary>
        /// Builds the reject message.
        /// </summary>
        /// <param name="reply">The reply.</param>
        /// <returns>The reject message.</returns>
        protected virtual string BuildRejectMessage(ReplyMessage reply)
        {
            // Turns the reason code of a non-accepted reply into a readable message. Most messages
            // have the form "Reason Code: [code] text". Codes 101 and 102 list the missing or
            // invalid field names joined by ", ". For example, invalid fields a and b give "...
            // fields are invalid: a, b". Unknown codes produce "Unhandled Reason Code: [code]".
            string returnValue;

            switch (reply.reasonCode)
            {
                case "101":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The following required fields are missing: " + string.Join(", ", reply.missingField);
                    break;
                case "102":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The following fields are invalid: " + string.Join(", ", reply.invalidField);
                    break;

                // These four codes share the please-try-again text and are also in
                // ConnectionIssueResponseCodes. Code 234 instead asks the user to contact the
                // website administrator.
                case "150":
                case "151":
                case "152":
                case "236":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Communication with Payment Processor Failed, please try again";
                    break;
                case "201":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Issuing Bank has Questions about the Request";
                    break;
                case "202":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Expired Card or Invalid Expiration Date";
                    break;
                case "203":
                case "232":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Card Declined";
                    break;
                case "204":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Insufficient Funds";
                    break;
                case "205":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Stolen or Lost Card";
                    break;
                case "207":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Issuing Bank Unavailable";
                    break;
                case "208":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Inactive Card";
                    break;
                case "210":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Card Has Reached the Credit Limit";
                    break;
                case "211":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Invalid Card Verification Number";
                    break;
                case "221":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Customer Matched an Entry in the Processor's Negative File";
                    break;
                case "231":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Invalid Account Number";
                    break;
                case "234":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Communication with Payment Processor Failed, please contact the website administrator";
                    break;
                case "235":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Requested Amount Exceeds the Originally Authorized Amount";
                    break;
                case "238":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Authorization has already been Captured";
                    break;
                case "239":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Requested Amount must match the Previous Amount";
                    break;
                case "240":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Card Type is Invalid or does not match the Credit Card Number";
                    break;
                case "241":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Request Id is Invalid";
                    break;
                case "242":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] There is no Valid Authorization for the Requested Capture";
                    break;
                case "243":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Transaction has already been Settled or Reveresed";
                    break;
                case "246":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Transaction is not Voidable because it's Already Been Sent to The Processor";
                    break;
                case "247":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Transaction was Previously Voided";
                    break;
                case "250":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The Request was Received, but Timed Out, Please Contact the Website Administrator";
                    break;

                    // Bill To Response Codes
                case "450":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The apartment number is missing or not found";
                    break;
                case "451":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] There is insufficient address information";
                    break;
                case "452":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The house number or post office box cannot be found on the specified street";
                    break;
                case "453":
                case "459":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Multiple address matches were found";
                    break;
                case "454":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The post office box cannot be found";
                    break;
                case "455":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The route service cannot be found";
                    break;
                case "456":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The street name cannot be found in the specified postal code";
                    break;
                case "457":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The postal code cannot be found";
                    break;
                case "458":
                case "460":
                case "461":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The address cannot be verified or corrected";
                    break;
                case "520":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] The authorization request was approved by the issuing bank but declined by CyberSource based on your Smart Authorization settings";
                    break;

                    // Ship To Response Codes
                case "700":
                case "701":
                case "702":
                case "703":
                    returnValue = "Reason Code: [" + reply.reasonCode + "] Unable to ship to the address specified";
                    break;
                // Any code not listed above still produces a message, so callers always get some
                // text for a failed reply.
                default:
                    returnValue = "Unhandled Reason Code: [" + reply.reasonCode + "]";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the submit transaction result.
        /// </summary>
        /// <param name="reply">The reply.</param>
        protected virtual SubmitTransactionResult CreateSubmitTransactionResult(ReplyMessage reply)
        {
            // The reply's requestID and requestToken are copied whether or not the decision was
            // accept.
            var result = new SubmitTransactionResult
            {
                Success = reply.decision.EqualsIgnoreCase("accept"),
                ResponseNumber = reply.requestID,
                ResponseToken = reply.requestToken
            };

            if (!result.Success)
            {
                result.ResponseMessages.Add(this.BuildRejectMessage(reply));
            }

            // The connection flag does not depend on Success. For example, reasonCode "250" gives
            // Success false, the timeout message and IsConnectionError true.
            if (this.ConnectionIssueResponseCodes.Contains(reply.reasonCode))
            {
                result.IsConnectionError = true;
            }

            return result;
        }

        /// <summary>
        /// Reads the order without change tracking, loading its lines and their products, and takes
        /// the first order whose OrderNumber equals the reference number. When no order matches, it
        /// logs a warning naming that number and returns null.
        /// </summary>
        private CustomerOrder GetCart(IUnitOfWork unitOfWork, SubmitTransactionParameter parameter)
        {
            var customerCart = unitOfWork.GetRepository<CustomerOrder>().GetTableAsNoTracking()
                .Include(o => o.OrderLines)
                .ThenInclude(ol => ol.Product)
                .FirstOrDefault(o => o.OrderNumber == parameter.ReferenceNumber);
            if (customerCart == null)
            {
                LogHelper.For(this).Warn("Cart for OrderNumber `" + parameter.ReferenceNumber + "` was not found.");
                return null;
            }
            return customerCart;
        }

        #endregion
    }
}
