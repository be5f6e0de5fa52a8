/*
 * Connects the platform's payment-gateway contract to the eBizCharge SOAP service: it turns
 * submit, store, fetch and remove requests into service calls and maps the replies back into
 * result objects. Each call builds a fresh service client and a security token read from settings.
 * Clients get TokenEx setup by default, but customer lookups and the stored-profile charge skip
 * it. When the payment vault is enabled, authorizations and sales first find or create an
 * eBizCharge customer and a stored card profile, then charge that profile; otherwise one
 * transaction request carries the card and addresses, or the original reference number. Async
 * service calls are waited on synchronously, so every public method blocks until the service
 * replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.EBizCharge.EBizChargeService;

namespace Jalnotec.PaymentGateway.EBizCharge
{
    [DependencyName("EBizCharge")]
    public class PaymentGatewayEBizCharge : PaymentGatewayBase
    {
        /// <summary>
        /// Used to convert card number and security code values, to set up service clients, and to
        /// attach the PCI token to submit results.
        /// </summary>
        private readonly ITokenExUtilities tokenExUtilities;
        /// <summary>
        /// Supplies the vault flag, the service credentials and the per-website override.
        /// </summary>
        private readonly EBizChargeSettings eBizChargeSettings;

        public PaymentGatewayEBizCharge(ITokenExUtilities tokenExUtilities, EBizChargeSettings eBizChargeSettings)
        {
            this.tokenExUtilities = tokenExUtilities;
            this.eBizChargeSettings = eBizChargeSettings;
        }

        /// <summary>
        /// Also decides which path SubmitTransaction takes for authorizations and sales.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles => this.eBizChargeSettings.UsePaymentVault;

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // This runs before anything else reads the settings, so the vault flag and the
            // credentials built by GetSecurityToken are read after the website override.
            if (parameter.WebsiteId != null)
            {
                this.eBizChargeSettings.OverrideCurrentWebsite(parameter.WebsiteId.Value);
            }

            TransactionResponse transactionResponse;
            // Both stay null on the non-vault path, so the result's GatewayProfileId and
            // GatewayToken are null there.
            string paymentProfileId = null, customerProfileId = null;

            // Capture, void and credit always take the plain path, even with the vault on, because
            // they refer to an earlier transaction by its reference number.
            var shouldUsePaymentProfiles = this.SupportsStoredPaymentProfiles && (parameter.TransactionType == TransactionType.Authorization
                                                                                  || parameter.TransactionType == TransactionType.Sale);
            if (shouldUsePaymentProfiles)
            {
                // Any exception here, including SOAP faults or a card number too short for the
                // last-four match, becomes an unsuccessful result carrying the message. The
                // non-vault branch has no such catch, so its exceptions propagate to the caller.
                try
                {
                    (paymentProfileId, customerProfileId) = this.GetOrCreatePaymentProfile(
                        parameter.CreditCard,
                        parameter.BillToAddress,
                        parameter.ShipToAddress,
                        parameter.CustomerNumber);

                    var customerTransactionRequest = this.GetCustomerTransactionRequest(parameter);
                    // The client is built without TokenEx setup because this request carries only
                    // the stored profile IDs, the command and the amount, with no card data.
                    transactionResponse = this.GetEBizServiceClient(parameter.TransactionType, false)
                        .runCustomerTransactionAsync(this.GetSecurityToken(), paymentProfileId, customerProfileId, customerTransactionRequest)
                        .GetAwaiter()
                        .GetResult();
                }
                catch (Exception ex)
                {
                    return new SubmitTransactionResult
                    {
                        Success = false,
                        ResponseMessages = new List<string> { ex.Message }
                    };
                }
            }
            else
            {
                // TokenEx setup is requested here because this request carries the card number and
                // security code.
                var client = this.GetEBizServiceClient(parameter.TransactionType, true);
                var transactionRequest = this.GetTransactionRequest(parameter);
                transactionResponse = client.runTransactionAsync(this.GetSecurityToken(), transactionRequest).GetAwaiter().GetResult();
            }

            // Example: ResultCode "A", RefNum "123" and a null AuthCode give Success true,
            // ResponseToken "123" and ResponseNumber "".
            var result = this.GetSubmitTransactionResult(transactionResponse.ResultCode, transactionResponse.RefNum, transactionResponse.AuthCode, transactionResponse.Error);

            result.GatewayProfileId = paymentProfileId;
            result.GatewayToken = customerProfileId;
            // A null CreditCard passes a null card number rather than throwing.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);

            return result;
        }

        /// <summary>
        /// Holds no card or address data; the gateway resolves those from the stored profile named
        /// in the call.
        /// </summary>
        private CustomerTransactionRequest GetCustomerTransactionRequest(SubmitTransactionParameter parameter)
        {
            return new CustomerTransactionRequest
            {
                Command = this.GetTransactionType(parameter.TransactionType),
                Details = this.GetTransactionDetail(parameter),
                isRecurring = false,
                IgnoreDuplicate = false
            };
        }

        private TransactionRequestObject GetTransactionRequest(SubmitTransactionParameter parameter)
        {
            var transactionRequestObject = new TransactionRequestObject
            {
                Command = this.GetTransactionType(parameter.TransactionType),
                Details = this.GetTransactionDetail(parameter),
                IgnoreDuplicate = false
            };

            // GetTransactionType in the initializer above has already thrown for any type other
            // than the five it maps.
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:

                    // For authorizations and sales, CreditCard and both addresses must be non-null
                    // here, because GetGwAddress and GetCreditCard dereference them without a
                    // guard.
                    transactionRequestObject.AccountHolder = parameter.CreditCard.CardHolderName;
                    transactionRequestObject.CustomerID = parameter.CustomerNumber;
                    transactionRequestObject.BillingAddress = this.GetGwAddress(parameter.BillToAddress);
                    transactionRequestObject.ShippingAddress = this.GetGwAddress(parameter.ShipToAddress);
                    transactionRequestObject.CreditCardData = this.GetCreditCard(parameter.CreditCard, parameter.BillToAddress, parameter.BypassCvv);
                    break;
                case TransactionType.Capture:
                case TransactionType.Void:
                case TransactionType.Credit:
                    // Follow-up operations identify the earlier transaction by the RefNum the
                    // gateway returned; that value was stored as ResponseToken.
                    transactionRequestObject.RefNum = parameter.OriginalRequestToken;
                    break;
                default:

                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            return transactionRequestObject;
        }

        private SubmitTransactionResult GetSubmitTransactionResult(
            string resultCode,
            string refNum,
            string authCode,
            string error)
        {
            // Only the exact code "A" counts as success; any other code, including null, gives
            // Success false.
            var result = new SubmitTransactionResult
            {
                Success = resultCode == "A",
                ResponseNumber = authCode ?? string.Empty,
                ResponseToken = refNum
            };

            // Adds the gateway's error text only when it is present, so a declined response with
            // no error text leaves the messages unchanged.
            if (!string.IsNullOrEmpty(error))
            {
                result.ResponseMessages.Add(error);
            }

            return result;
        }

        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            // Uses the default TokenEx setup, unlike the customer lookups in
            // GetOrCreatePaymentProfile.
            var client = this.GetEBizServiceClient(TransactionType.GetPaymentProfile);

            try
            {
                var result = client.GetCustomerPaymentMethodProfileAsync(
                    this.GetSecurityToken(),
                    parameter.CustomerNumber,
                    parameter.PaymentProfileId).GetAwaiter().GetResult();

                // The profile ID is echoed from the request. The card number is whatever the
                // service returns for the stored method, stored as MaskedCardNumber.
                return new GetStoredPaymentProfileResult
                {
                    Success = true,
                    PaymentProfile = new PaymentProfileDto
                    {
                        PaymentProfileId = parameter.PaymentProfileId,
                        Address1 = result.AvsStreet,
                        CardType = result.CardType,
                        MaskedCardNumber = result.CardNumber,
                        PostalCode = result.AvsZip,
                        Expiration = result.CardExpiration
                    }
                };
            }
            catch (Exception ex)
            {
                return new GetStoredPaymentProfileResult
                {
                    Success = false,
                    ResponseMessages = new List<string> { ex.Message }
                };
            }
        }

        /// <summary>
        /// Looks up the customer by number and returns its internal ID and token. The third element
        /// is true only when the customer had to be created, which tells the caller to skip
        /// searching for existing card profiles. Any other failure is logged and yields null IDs
        /// with the flag false. billToAddress must be non-null because its fields are read
        /// directly.
        /// </summary>
        private (string customerInternalId, string customerToken, bool addressUpdated) GetCustomer(SecurityToken securityToken, IeBizService nonPciClient, CreditCardAddressDto billToAddress, CreditCardAddressDto shipToAddress, string customerNumber)
        {
            string customerInternalId = null;
            string customerToken = null;

            var doesCustomerExist = false;

            try
            {
                var customer = nonPciClient.GetCustomerAsync(securityToken, customerNumber, string.Empty).GetAwaiter().GetResult();
                // An existing customer whose billing address has neither a first nor a last name
                // (or has no billing address at all) is filled in from the bill-to and ship-to
                // details and saved back.
                if (string.IsNullOrEmpty(customer.BillingAddress?.FirstName) && string.IsNullOrEmpty(customer.BillingAddress?.LastName))
                {
                    customer.BillingAddress = this.GetAddress(billToAddress);
                    customer.ShippingAddress = this.GetAddress(shipToAddress);
                    customer.Phone = billToAddress.Phone;
                    customer.Email = billToAddress.Email;
                    customer.FirstName = billToAddress.FirstName;
                    customer.LastName = billToAddress.LastName;
                    customer.CompanyName = billToAddress.Company;
                    // The update is keyed by both the customer number and the internal ID taken
                    // from the lookup.
                    nonPciClient.UpdateCustomerAsync(securityToken, customer, customerNumber, customer.CustomerInternalId).GetAwaiter().GetResult();
                }

                customerInternalId = customer.CustomerInternalId;
                customerToken = customer.CustomerToken;
            }
            catch (FaultException faultException) when (faultException.Message == "Not Found")
            {
                // This path handles a fault whose message is exactly "Not Found"; other faults
                // fall through to the general catch below.
                var customer = new Customer
                {
                    CustomerId = customerNumber,
                    BillingAddress = this.GetAddress(billToAddress),
                    ShippingAddress = this.GetAddress(shipToAddress),
                    Phone = billToAddress.Phone,
                    Email = billToAddress.Email,
                    FirstName = billToAddress.FirstName,
                    LastName = billToAddress.LastName,
                    CompanyName = billToAddress.Company
                };

                var response = nonPciClient.AddCustomerAsync(securityToken, customer).GetAwaiter().GetResult();
                customerInternalId = response.CustomerInternalId;
                // The token is fetched in a separate call after the add; only the internal ID is
                // taken from the add response.
                customerToken = nonPciClient.GetCustomerTokenAsync(securityToken, customerNumber, response.CustomerInternalId).GetAwaiter().GetResult();
                // A brand-new customer has no stored methods, so setting this flag lets the caller
                // go straight to adding one.
                doesCustomerExist = true;
            }
            catch (Exception ex)
            {
                // The error is swallowed, so the caller carries on with null internal ID and
                // token.
                LogHelper.For(this).Error("client.GetCustomer failed", ex);
            }

            return (customerInternalId, customerToken, doesCustomerExist);
        }

        /// <summary>
        /// Reuses a stored card profile that matches the card and billing details, or adds a new
        /// one. It returns the customer token first and the payment method ID second. The non-PCI
        /// client handles the customer and profile lookups, and the TokenEx-enabled client adds the
        /// card.
        /// </summary>
        private (string customerProfileID, string customerPaymentProfileID) GetOrCreatePaymentProfile(
            CreditCardDto card,
            CreditCardAddressDto billToAddress,
            CreditCardAddressDto shipToAddress,
            string customerNumber)
        {
            // The profile lookups send no card data, so this client skips TokenEx setup.
            var nonPciClient =  this.GetEBizServiceClient(TransactionType.StorePaymentProfile, false);
            var pciClient =  this.GetEBizServiceClient(TransactionType.StorePaymentProfile);

            // One token is shared by every service call in this method.
            var securityToken = this.GetSecurityToken();
            var (customerInternalId, customerToken, addressUpdated) = this.GetCustomer(securityToken, nonPciClient, billToAddress, shipToAddress, customerNumber);

            var expirationYear = card.ExpirationYear.ToString();
            // Example: Address1 "1 Main St" with a null Address2 gives "1 Main St " with a
            // trailing space. The same string is used for matching and for the new profile, so the
            // two stay consistent.
            var avsStreet = $"{billToAddress.Address1} {billToAddress.Address2}";
            if (!addressUpdated)
            {
                // A stored method matches only if all of these agree: the last four digits, the
                // expiration as year-dash-month (year 2027, month 3 gives "2027-03"), the card
                // type's first letter ("Visa" gives "V"), the AVS street, the zip and the holder
                // name. Letter comparisons ignore case. A card number shorter than four characters
                // makes Substring throw.
                var paymentProfile = nonPciClient.GetCustomerPaymentMethodProfilesAsync(
                        securityToken,
                        customerToken)
                    .GetAwaiter()
                    .GetResult()
                    .FirstOrDefault(
                        x => x.CardNumber.Substring(x.CardNumber.Length - 4) == card.CardNumber.Substring(card.CardNumber.Length - 4)
                            && x.CardExpiration == $"{card.ExpirationYear}-{card.ExpirationMonth:D2}"
                            && x.CardType.EqualsIgnoreCase(card.CardType.Substring(0, 1))
                            && x.AvsStreet.EqualsIgnoreCase(avsStreet)
                            && x.AvsZip.EqualsIgnoreCase(billToAddress.PostalCode)
                            && x.AccountHolderName.EqualsIgnoreCase(card.CardHolderName));

                // The first match wins, so duplicate stored methods never cause an error.
                if (paymentProfile != null)
                {
                    return (customerToken, paymentProfile.MethodID);
                }
            }

            // The new profile's expiration uses month-then-two-digit-year: month 3, year 2027
            // gives "0327", unlike the format used for matching above.
            var profile = new PaymentMethodProfile
            {
                MethodType = "CreditCard",
                AccountHolderName = card.CardHolderName,
                CardNumber = this.tokenExUtilities.GetTokenExValue(card.CardNumber, false),
                CardExpiration = $"{card.ExpirationMonth:D2}{expirationYear.Substring(expirationYear.Length - 2)}",
                CardType = card.CardType,
                AvsStreet = avsStreet,
                AvsZip = billToAddress.PostalCode,
                CardCode = this.tokenExUtilities.GetTokenExValue(card.SecurityCode, true),
            };

            // The method is added under the internal ID, while the token is what callers get back.
            var customerPaymentProfileID = pciClient.AddCustomerPaymentMethodProfileAsync(
                    securityToken,
                    customerInternalId,
                    profile)
                .GetAwaiter()
                .GetResult();

            return (customerToken, customerPaymentProfileID);
        }

        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            // A non-blank init token returns an empty result without contacting the gateway.
            if (parameter.InitTransactionToken.IsNotBlank())
            {
                return new StorePaymentProfileResult();
            }

            try
            {
                // No ship-to address is passed; GetAddress turns the null into a null shipping
                // address on a newly created customer.
                var (customerProfileID, customerPaymentProfileID)
                    = this.GetOrCreatePaymentProfile(
                        parameter.CreditCard,
                        parameter.BillToAddress,
                        null,
                        parameter.CustomerNumber);

                return new StorePaymentProfileResult
                {
                    Success = true,
                    CustomerProfileId = customerProfileID,
                    PaymentProfileId = customerPaymentProfileID
                };
            }
            catch (Exception ex)
            {
                // Success is not set on this path, so it keeps the result type's default.
                return new StorePaymentProfileResult { ResponseMessages = new List<string> { ex.Message } };
            }
        }

        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(
            RemoveStoredPaymentProfileParameter parameter)
        {
            var client = this.GetEBizServiceClient(TransactionType.RemovePaymentProfile);

            try
            {
                var result = client.DeleteCustomerPaymentMethodProfileAsync(
                    this.GetSecurityToken(),
                    parameter.CustomerNumber,
                    parameter.PaymentProfileId).GetAwaiter().GetResult();

                // Success mirrors the service's boolean reply.
                return new RemoveStoredPaymentProfileResult { Success = result };
            }
            catch (Exception ex)
            {
                return new RemoveStoredPaymentProfileResult { Success = false, ResponseMessages = new List<string> { ex.Message } };
            }
        }

        /// <summary>
        /// Has no null guard, unlike GetAddress, so a null address throws a NullReferenceException.
        /// </summary>
        private GwAddress GetGwAddress(CreditCardAddressDto address)
            => new GwAddress
            {
                City = address.City,
                Country = address.Country,
                Street = address.Address1,
                Street2 = address.Address2,
                FirstName = address.FirstName,
                LastName = address.LastName,
                Company = address.Company,
                Zip = address.PostalCode,
                State = address.State,
                Phone = address.Phone,
                Email = address.Email
            };

        /// <summary>
        /// Returns null for a null address, which lets StorePaymentProfile omit the shipping
        /// address.
        /// </summary>
        private Address GetAddress(CreditCardAddressDto address)
        {
            if (address == null)
            {
                return null;
            }

            return new Address
            {
                City = address.City,
                Country = address.Country,
                Address1 = address.Address1,
                Address2 = address.Address2,
                FirstName = address.FirstName,
                LastName = address.LastName,
                ZipCode = address.PostalCode,
                State = address.State,
                CompanyName = address.Company
            };
        }

        private CreditCardData GetCreditCard(CreditCardDto creditCard, CreditCardAddressDto billingAddress, bool bypassCvv)
        {
            // Example: year 2027 becomes "2027", whose last two characters "27" combine with month
            // 3 as "0327". A year with fewer than two digits would make Substring throw.
            var expirationYear = creditCard.ExpirationYear.ToString();

            var result = new CreditCardData
            {
                CardType = creditCard.CardType,
                CardNumber = this.tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                CardCode = bypassCvv ? null : this.tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true),
                CardExpiration = $"{creditCard.ExpirationMonth:D2}{expirationYear.Substring(expirationYear.Length - 2)}",
                AvsStreet = $"{billingAddress.Address1} {billingAddress.Address2}",
                AvsZip = billingAddress.PostalCode,
                CardPresent = false,
            };
            return result;
        }

        private TransactionDetail GetTransactionDetail(SubmitTransactionParameter parameter)
        {
            // The decimal amount becomes a double for the service contract, so very precise
            // amounts may lose digits.
            var transactionDetail = new TransactionDetail { PONum = parameter.ReferenceNumber, Amount = (double)parameter.Amount };

            return transactionDetail;
        }

        /// <summary>
        /// Built fresh from settings on every call, so it reflects the settings as they stand at
        /// that moment.
        /// </summary>
        private SecurityToken GetSecurityToken()
            => new SecurityToken
            {
                UserId = this.eBizChargeSettings.UserId,
                SecurityId = this.eBizChargeSettings.SecurityId,
                Password = this.eBizChargeSettings.Password,
            };

        /// <summary>
        /// Maps the five supported types to the service's command strings; any other type throws an
        /// ArgumentException.
        /// </summary>
        private string GetTransactionType(TransactionType transactionType)
        {
            var transactionTypeKey = string.Empty;

            switch (transactionType)
            {
                case TransactionType.Authorization:
                    transactionTypeKey = "AuthOnly";
                    break;
                case TransactionType.Sale:
                    transactionTypeKey = "Sale";
                    break;
                case TransactionType.Capture:
                    transactionTypeKey = "Capture";
                    break;
                case TransactionType.Credit:
                    transactionTypeKey = "Credit";
                    break;
                case TransactionType.Void:
                    transactionTypeKey = "Void";
                    break;
                default:
                    throw new ArgumentException($"{transactionType} transaction type is not supported.");
            }

            return transactionTypeKey;
        }

        /// <summary>
        /// Creates a new client on every call. The method is protected virtual, so a subclass can
        /// supply a different client. setUpTokenEx defaults to true, and only the customer lookups
        /// and the stored-profile charge pass false.
        /// </summary>
        protected virtual IeBizService GetEBizServiceClient(TransactionType transactionType, bool setUpTokenEx = true)
        {
            // Transport security means HTTPS. The receive size is raised to int.MaxValue so large
            // responses are not rejected.
            // App setting PaymentGateway.EBizCharge.Url points it elsewhere (e.g. a local stand-in);
            // a plain http address takes no transport security.
            var endpointAddress = new EndpointAddress(Jalnotec.Common.Providers.AppSettingProvider.Current["PaymentGateway.EBizCharge.Url"] ?? @"https://soap.ebizcharge.net/eBizService.svc");
            var basicHttpBinding = new BasicHttpBinding(endpointAddress.Uri.Scheme == Uri.UriSchemeHttp ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = int.MaxValue;

            var result = new IeBizServiceClient(basicHttpBinding, endpointAddress);

            if (setUpTokenEx)
            {
                // The transaction type is passed along so the TokenEx setup can depend on the kind
                // of call being made.
                this.tokenExUtilities.SetUpTokenExIfNecessary<IeBizServiceSync>(result, transactionType);
            }

            return result;
        }
    }
}
