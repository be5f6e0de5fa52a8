/*
 * Turns checkout payment requests into calls on an ISpreedlyClient for authorize, sale, void,
 * capture, refund, retain and store, and maps each gateway response into a platform result. It
 * also handles signed XML notifications that arrive after a 3-D Secure challenge. For each
 * notification it checks an HMAC signature, finds the matching order, and either submits the cart
 * through ICartService or marks it as failed. SetRequestId then links the stored credit card
 * transaction to the gateway transaction id. Problems are logged and emailed to a configured
 * address.
 */
namespace Jalnotec.PaymentGateway.Spreedly
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.PaymentGateway.Spreedly.Dto;

    using PaymentMethodDto = Core.Plugins.PaymentGateway.Dtos.CreditCardDto;

    /// <summary>
    /// Resolved by the dependency name "Spreedly", so the platform can select this gateway by that
    /// key.
    /// </summary>
    [DependencyName("Spreedly")]
    public class PaymentGatewaySpreedly : PaymentGatewayBase
    {
        /// <summary>
        /// Shared settings object that SubmitTransaction repoints at a website when one is given.
        /// Its SigningSecret keys the notification HMAC, and FailedOrdersEmailAddress controls
        /// whether failure emails are sent.
        /// </summary>
        private readonly SpreedlySettings spreedlySettings;

        private readonly EmailsSettings emailsSettings;

        private readonly ISpreedlyClient spreedlyClient;

        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        private readonly IAuthenticationService authenticationService;

        private readonly IEmailService emailService;

        private readonly ISiteContextServiceFactory siteContextServiceFactory;

        private readonly ICartService cartService;

        public PaymentGatewaySpreedly(SpreedlySettings spreedlySettings, EmailsSettings emailsSettings, ISpreedlyClient spreedlyClient, IUnitOfWorkFactory unitOfWorkFactory, IAuthenticationService authenticationService, IEmailService emailService, ISiteContextServiceFactory siteContextServiceFactory, ICartService cartService)
        {
            this.spreedlySettings = spreedlySettings;
            this.emailsSettings = emailsSettings;
            this.spreedlyClient = spreedlyClient;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.authenticationService = authenticationService;
            this.emailService = emailService;
            this.siteContextServiceFactory = siteContextServiceFactory;
            this.cartService = cartService;
        }

        /// <summary>
        /// Stored profiles are supported exactly when tokenization is enabled in settings.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles => this.spreedlySettings.PaymentTokenizationEnabled;

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // The website override must run before any client call, so that both the settings and
            // the client use that website's configuration.
            if (parameter.WebsiteId.HasValue)
            {
                this.spreedlySettings.OverrideCurrentWebsite(parameter.WebsiteId);
                this.spreedlyClient.OverrideSettingsWebsiteId(parameter.WebsiteId.Value);
            }

            TransactionBaseResponse response;

            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:
                    // A cart already waiting for 3-D Secure validation is not charged again. The
                    // card fields are echoed back as a successful response: MaskedCardNumber
                    // becomes the token and SecurityCode becomes the gateway transaction id.
                    // HandleThreeDSCallbackAsync packs the notification's transaction token and
                    // gateway id into exactly these two fields.
                    if (parameter.CartStatus == "PendingPaymentValidation")
                    {
                        response = new TransactionBaseResponse
                        {
                            Succeeded = true,
                            Token = parameter.CreditCard.MaskedCardNumber,
                            GatewayTransactionId = parameter.CreditCard.SecurityCode
                        };
                    }
                    else
                    {
                        // CardNumber holds a payment method token, not a raw card number. The
                        // method is retained whenever the caller asks to store it or tokenization
                        // is enabled. For example, StorePaymentProfile false with tokenization on
                        // still gives RetainOnSuccess true.
                        var data = new PaymentInfo
                        {
                            Amount = parameter.Amount,
                            Currency = parameter.CurrencyCode,
                            PaymentMethodToken = parameter.CreditCard.CardNumber,
                            ShippingAddress = CreateAddress(parameter.ShipToAddress),
                            BillingAddress = CreateAddress(parameter.BillToAddress),
                            RetainOnSuccess = parameter.StorePaymentProfile || this.SupportsStoredPaymentProfiles,
                            OrderNumber = parameter.ReferenceNumber,
                            BrowserInfo = parameter.CreditCard.BrowserInfo,
                            CustomerPO = parameter.CustomerPO
                        };

                        // Sale maps to a purchase, which authorizes and captures in one call;
                        // Authorization only authorizes.
                        response = parameter.TransactionType == TransactionType.Sale ? this.spreedlyClient.Purchase(data) : this.spreedlyClient.Authorize(data);
                    }

                    break;
                case TransactionType.Void:
                    {
                        // A void needs only the token of the original transaction, with no amount
                        // or currency.
                        var data = new ProcessedPaymentInfo { Token = parameter.OriginalRequestToken };

                        response = this.spreedlyClient.MakeVoid(data);
                    }

                    break;
                case TransactionType.Capture:
                case TransactionType.Credit:
                    {
                        // Capture and credit both act on an earlier transaction through its token,
                        // and both carry an amount, which may be a partial amount.
                        var data = new ProcessedPaymentInfo
                        {
                            Amount = parameter.Amount,
                            Currency = parameter.CurrencyCode,
                            Token = parameter.OriginalRequestToken
                        };

                        response = parameter.TransactionType == TransactionType.Capture ? this.spreedlyClient.Capture(data) : this.spreedlyClient.Refund(data);
                    }

                    break;
                default:
                    // Any other transaction type fails with an exception rather than returning an
                    // unsuccessful result.
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            // Token and GatewayTransactionId are copied for both successful and failed responses.
            var result = new SubmitTransactionResult
            {
                ResponseToken = response.Token,
                ResponseNumber = response.GatewayTransactionId,
                Success = response.Succeeded
            };

            if (!response.Succeeded)
            {
                // A failed response whose state is "pending", in any letter case, is reported with
                // the 3-D Secure challenge sub code, so the caller can start the challenge instead
                // of treating it as a decline.
                if (response.State.EqualsIgnoreCase("pending"))
                {
                    result.SubCode = Core.Services.SubCode.GatewayThreeDSChallengeRequired;
                }

                // Example message: "Type: Authorization, State: failed, Message: Declined".
                result.ResponseMessages.Add("Type: " + response.Type + ", State: " + response.State + ", Message: " + response.Message);
            }

            return result;
        }

        /// <summary>
        /// Builds the same PaymentInfo for up to two client calls: Retain, then Store. The result
        /// stays unsuccessful unless every call it makes succeeds.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            var info = new PaymentInfo
            {
                PaymentMethodToken = parameter.CreditCard.CardNumber,
                Currency = parameter.CurrencyCode
            };

            var result = new StorePaymentProfileResult { Success = false };

            // Retain runs only when there is no initial transaction token. A failed retain returns
            // before Store is attempted.
            if (parameter.InitTransactionToken.IsBlank())
            {
                var retainResponse = this.spreedlyClient.Retain(info);

                if (!retainResponse.Succeeded)
                {
                    result.ResponseMessages.Add("Type: " + retainResponse.Type + ", State: " + retainResponse.State + ", Message: " + retainResponse.Message);
                    return result;
                }
            }

            var response = this.spreedlyClient.Store(info);

            if (!response.Succeeded)
            {
                result.ResponseMessages.Add("Type: " + response.Type + ", State: " + response.State + ", Message: " + response.Message);
                return result;
            }

            result.Success = true;
            // PaymentProfileId is null when the response has no payment method, even though
            // Success is true.
            result.PaymentProfileId = response.PaymentMethod?.ThirdPartyToken;

            return result;
        }

        /// <summary>
        /// Finishes synchronously and returns a completed task. An empty or whitespace body is
        /// ignored without logging.
        /// </summary>
        public override Task HandleThreeDSCallbackAsync(string body)
        {
            if (string.IsNullOrWhiteSpace(body))
            {
                return Task.CompletedTask;
            }

            LogHelper.For(this).Debug($"3DS Notification: {body}");

            // One unit of work serves every transaction in the body, so edits to earlier carts
            // share its later Save calls.
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

            // Every transaction element anywhere in the XML is processed in turn. A problem with
            // one transaction skips only that one, through continue.
            var transactions = XDocument.Parse(body).Descendants("transaction");
            foreach (var transaction in transactions)
            {
                var succeeded = (bool)transaction.Element("succeeded");
                var orderId = (string)transaction.Element("order_id");
                var token = (string)transaction.Element("payment_method")?.Element("token");
                // The transaction's own token, not the payment method token, serves as the masked
                // card number in messages and when looking up the stored transaction.
                var maskedCardNumber = (string)transaction.Element("token");
                var gatewayTransactionId = (string)transaction.Element("gateway_transaction_id");

                var inputSignature = (string)transaction.Element("signed")?.Element("signature");
                var fields = (string)transaction.Element("signed")?.Element("fields");
                // Recomputes the HMAC over the fields listed in the signed block, using the
                // algorithm it names and the configured signing secret.
                var calculatedSignature = CalculateSignature((string)transaction.Element("signed")?.Element("algorithm"), this.spreedlySettings.SigningSecret, fields, transaction);

                // A mismatched signature is logged and emailed, and the order is left untouched.
                if (!SignaturesMatch(calculatedSignature, inputSignature))
                {
                    var errorMessage = $"3DS Notification: Invalid signature: {inputSignature} for Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}";

                    LogHelper.For(this).Error(errorMessage);
                    this.SendFailedEmail(unitOfWork, "3DS Notification: Error", errorMessage);
                    continue;
                }

                // The cart is found by the order_id sent in the notification. A missing cart is
                // reported but does not stop the loop.
                var cart = unitOfWork.GetRepository<Data.Entities.CustomerOrder>()
                    .GetTable().FirstOrDefault(o => o.OrderNumber == orderId);

                if (cart == null)
                {
                    var errorMessage = $"3DS Notification: {(succeeded ? "Succeeded" : "Failed")} but unable to find Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}";

                    LogHelper.For(this).Error(errorMessage);
                    this.SendFailedEmail(unitOfWork, "3DS Notification: Error", errorMessage);
                    continue;
                }

                // The front end already submitted this order. A failed notification here means the
                // two results disagree, so it is emailed. Either way the request id is still
                // recorded.
                if (cart.Status.EqualsIgnoreCase("Submitted"))
                {
                    if (!succeeded)
                    {
                        var errorMessage = $"3DS Notification: Failed but received Succeeded in the front end and already submitted Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}";

                        LogHelper.For(this).Error(errorMessage);
                        this.SendFailedEmail(unitOfWork, "3DS Notification: Error", errorMessage);
                    }
                    else
                    {
                        LogHelper.For(this).Debug($"3DS Notification: Already submitted successfully from front end for Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}");
                    }

                    SetRequestId(unitOfWork, cart, maskedCardNumber, gatewayTransactionId);
                    continue;
                }

                // Carts in any other status, such as SubmittingFailed, are skipped without
                // logging.
                if (!cart.Status.EqualsIgnoreCase("PendingPaymentValidation"))
                {
                    continue;
                }

                if (!succeeded)
                {
                    LogHelper.For(this).Debug($"3DS Notification: Auth failed, setting status to SubmittingFailed for Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}");
                    // The status is changed on the tracked entity, but this branch does not call
                    // Save itself.
                    cart.Status = "SubmittingFailed";
                    continue;
                }

                // Signs in the user who placed the order, so the cart update below runs as that
                // user.
                this.authenticationService.SetUserAsAuthenticated(cart.PlacedByUserName);

                // Picks the first credit card payment method whose active window includes now. A
                // null DeactivateOn means it has no end date.
                var paymentMethod = unitOfWork.GetRepository<Data.Entities.PaymentMethod>()
                    .GetTable().FirstOrDefault(o => o.IsCreditCard && o.ActivateOn <= Common.Providers.DateTimeProvider.Current.Now && (o.DeactivateOn == null || o.DeactivateOn > Common.Providers.DateTimeProvider.Current.Now));

                if (paymentMethod == null)
                {
                    throw new InvalidOperationException("No active Credit Card Payment Method (so it really shouldn't even be possible to get here)");
                }

                var addressElement = transaction.Element("billing_address");
                PaymentMethodDto paymentMethodDto = null;

                // The billing address from the notification is used only when the element has
                // children. Otherwise the fallback DTO below carries just the token fields.
                if (addressElement?.HasElements == true)
                {
                    paymentMethodDto = new PaymentMethodDto
                    {
                        UseBillingAddress = false,
                        Address1 = (string)addressElement.Element("address1"),
                        City = (string)addressElement.Element("city"),
                        StateAbbreviation = (string)addressElement.Element("state"),
                        PostalCode = (string)addressElement.Element("zip"),
                        Country = (string)addressElement.Element("country"),
                        CardNumber = token,
                        MaskedCardNumber = maskedCardNumber,
                        SecurityCode = gatewayTransactionId
                    };
                }

                // Sets bill-to, ship-to and currency from the cart, so that UpdateCart runs in the
                // order's own context rather than the caller's.
                var context = this.siteContextServiceFactory.GetSiteContextService();
                context.SetBillTo(cart.CustomerId);
                context.SetShipTo(cart.ShipToId);
                context.SetCurrency(cart.CurrencyId);

                // Submits the cart with the payment method token as CardNumber, the transaction
                // token as MaskedCardNumber and the gateway transaction id as SecurityCode.
                var updateCartResult = this.cartService.UpdateCart(new UpdateCartParameter
                {
                    Status = "Submitted",
                    CartId = cart.Id,
                    PoNumber = cart.CustomerPO,
                    CreditCard = paymentMethodDto ?? new PaymentMethodDto
                    {
                        CardNumber = token,
                        MaskedCardNumber = maskedCardNumber,
                        SecurityCode = gatewayTransactionId
                    },
                    PaymentMethod = new Cart.Services.Dtos.PaymentMethodDto
                    {
                        IsCreditCard = true,
                        Name = paymentMethod.Name,
                        Description = paymentMethod.Description
                    }
                });

                // Save comes before SetRequestId, so the submitted cart and its transactions are
                // persisted before the lookup.
                unitOfWork.Save();
                SetRequestId(unitOfWork, cart, maskedCardNumber, gatewayTransactionId);

                if (updateCartResult.ResultCode == Core.Services.ResultCode.Success)
                {
                    LogHelper.For(this).Debug($"3DS Notification: Submit successful for Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}");
                }
                else
                {
                    // Payment has gone through, but the order was not placed. Someone is alerted,
                    // and the cart is moved to SubmittingFailed and saved.
                    var errorMessage =
                        $"{"3DS Notification:"} Payment succeeded, but Order Submit failed. {updateCartResult.SubCode}: {updateCartResult.Message} for Cart with OrderNumber: {orderId} Transaction Token: {maskedCardNumber}";

                    LogHelper.For(this).Error(errorMessage);
                    this.SendFailedEmail(unitOfWork, "3DS Notification: Payment Succeeded, but Order Submit failed", errorMessage);

                    cart.Status = "SubmittingFailed";
                    unitOfWork.Save();
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Finds an open, successful ("0") authorization ("A") or sale ("S") transaction for this
        /// cart whose Token1 equals the transaction token, and stores the gateway transaction id as
        /// its RequestId. If no such row exists, nothing changes.
        /// </summary>
        private static void SetRequestId(IUnitOfWork unitOfWork, Data.Entities.CustomerOrder cart, string token, string gatewayTransactionId)
        {
            var creditCardTransaction = unitOfWork.GetRepository<Data.Entities.CreditCardTransaction>()
                .GetTable().FirstOrDefault(o => o.CustomerOrderId == cart.Id && o.Token1 == token && o.Result == "0" && o.Status == "Open" && (o.TransactionType == "A" || o.TransactionType == "S"));

            if (creditCardTransaction != null)
            {
                creditCardTransaction.RequestId = gatewayTransactionId;
                unitOfWork.Save();
            }
        }

        private static string CalculateSignature(string algorithmName, string signingSecret, string fields, XElement transaction)
        {
            // Each space-separated field name takes the value of its first matching descendant.
            // Example: fields "amount currency_code" with values 100 and USD gives "100|USD". A
            // named field that is absent makes First throw.
            var values = fields.Split(' ')
                .Select(field => transaction.Descendants(field).First().Value)
                .ToArray();

            var stringToSign = string.Join("|", values);

            using (var hasher = GetHasher(algorithmName, Encoding.UTF8.GetBytes(signingSecret)))
            {
                var bytes = Encoding.UTF8.GetBytes(stringToSign);
                var hash = hasher.ComputeHash(bytes);
                // The hash is written as lowercase hex with no separators. Bytes AB and 01 become
                // "AB-01" and then "ab01".
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
            }
        }

        /// <summary>
        /// Two null values match. A single null matches nothing.
        /// </summary>
        private static bool SignaturesMatch(string expected, string actual)
        {
            if (expected == null || actual == null)
            {
                return expected == actual;
            }

            var expectedBytes = Encoding.UTF8.GetBytes(expected);
            var actualBytes = Encoding.UTF8.GetBytes(actual);
            // A length difference alone makes the result nonzero. Example: lengths 3 and 4 give 3
            // ^ 4 = 7.
            var difference = expectedBytes.Length ^ actualBytes.Length;
            // Every byte of the shorter length is compared, with no early exit. Example: "abc"
            // against "abd" gives 'c' ^ 'd' = 7, so the result is false.
            for (var i = 0; i < expectedBytes.Length && i < actualBytes.Length; i++)
            {
                difference |= expectedBytes[i] ^ actualBytes[i];
            }

            return difference == 0;
        }

        /// <summary>
        /// Returns a new HMAC keyed with the secret. The caller must dispose it, which
        /// CalculateSignature does with a using block.
        /// </summary>
        private static HMAC GetHasher(string algorithmName, byte[] signingSecret)
        {
            // Matching ignores case, so "SHA256" selects HMACSHA256. Any other name throws.
            switch (algorithmName.ToLower())
            {
                case "sha1":
                    return new HMACSHA1(signingSecret);
                case "sha256":
                    return new HMACSHA256(signingSecret);
                case "sha384":
                    return new HMACSHA384(signingSecret);
                case "sha512":
                    return new HMACSHA512(signingSecret);
                case "md5":
                    return new HMACMD5(signingSecret);
                default:
                    throw new InvalidOperationException($"Unsupported algorithm: {algorithmName}");
            }
        }

        /// <summary>
        /// The name is first and last name joined by a space. "Ann" and "Lee" give "Ann Lee", and
        /// two empty names give " ".
        /// </summary>
        private static Address CreateAddress(Core.Plugins.PaymentGateway.Dtos.CreditCardAddressDto address)
        {
            return new Address
            {
                Name = address.FirstName + " " + address.LastName,
                Address1 = address.Address1,
                Address2 = address.Address2,
                City = address.City,
                State = address.State,
                Zip = address.PostalCode,
                Country = address.Country,
                PhoneNumber = address.Phone
            };
        }

        private void SendFailedEmail(IUnitOfWork unitOfWork, string subject, string errorMessage)
        {
            // When no address is configured, the problem is only logged and no email is sent.
            if (string.IsNullOrEmpty(this.spreedlySettings.FailedOrdersEmailAddress))
            {
                LogHelper.For(this).Error("The Failed Orders Email Address in the Spreedly Settings is blank, you should set this to get emailed when problems occur.");
                return;
            }

            this.emailService.SendEmail(new SendEmailParameter
                {
                    ToAddresses = new List<string>() { this.spreedlySettings.FailedOrdersEmailAddress },
                    FromAddress = this.emailsSettings.DefaultEmail,
                    Subject = subject,
                    Body = errorMessage
                }, unitOfWork);
        }
    }
}
