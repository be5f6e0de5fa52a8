/*
 * Implements the platform's payment gateway operations on top of PayTrace. Each public operation
 * validates its parameter, fetches the OAuth token from the API client and builds a request model
 * with its endpoint. It then sends the model tagged with a transaction type and copies success and
 * messages from the PayTraceResponse into the platform result. Stored card profiles live in
 * PayTrace's vault under one composite customer id: the customer number and a timestamp joined by
 * an underscore. Storing creates that id, getting and removing rebuild it from the two profile
 * ids, and parsing splits it at the last underscore. Card numbers and CSCs pass through the token
 * utility before they are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.PayTrace.Models;

namespace Jalnotec.PaymentGateway.PayTrace
{
    [DependencyName("PayTrace")]
    public class PaymentGatewayPayTrace : PaymentGatewayBase
    {
        #region Constructors
        public PaymentGatewayPayTrace(ITokenExUtilities tokenExUtilities, IPayTraceApiClient payTraceApiClient, PayTraceSettings payTraceSettings)
        {
            this.payTraceApiClient = payTraceApiClient;
            this.payTraceSettings = payTraceSettings;
            this.tokenExUtilities = tokenExUtilities;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Also the value that the settings group's dependency attribute compares against.
        /// </summary>
        public const string PayTrace = nameof(PayTrace);

        /// <summary>
        /// Fourteen digits, year down to second, forming the payment profile part of a new vault
        /// key.
        /// </summary>
        private const string TimeStampFormat = @"yyyyMMddHHmmss";
        /// <summary>
        /// With the separator and the 14-digit stamp, a vault key is at most 35 + 1 + 14 = 50
        /// characters.
        /// </summary>
        private const int MaxCustomerNumberLengthForPayTrace = 35;
        /// <summary>
        /// Keys are also split at the last occurrence of this character, so customer numbers may
        /// contain it.
        /// </summary>
        protected const char DefaultCompositeKeySeparator = '_';

        private readonly IPayTraceApiClient payTraceApiClient;
        private readonly PayTraceSettings payTraceSettings;
        private readonly ITokenExUtilities tokenExUtilities;
        #endregion



        #region Overriden Members
        public override bool SupportsReversalTransaction => true;

        /// <summary>
        /// Follows the UsePaymentVault setting, which is off by default.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles => payTraceSettings.UsePaymentVault;
        #endregion

        #region IPaymentGateway Members

        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            // Only the customer profile id is checked; a null payment profile id produces a key
            // such as "C100_".
            if (parameter == null || parameter.CustomerProfileId == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            // Returns the client's cached token when one exists, so consecutive calls share a
            // single token request.
            var token = payTraceApiClient.GetOAuthToken();

            var exportRequest = new ExportCustomerProfileRequest
            {
                AuthToken = token,
                Endpoint = PayTraceApiClient.UrlCustomerProfileGetOrExport,
                CustomerId = CreateCompositeVaultKey(parameter.CustomerProfileId, parameter.PaymentProfileId)
            };

            var response = payTraceApiClient.Send(exportRequest, TransactionType.GetPaymentProfile);
            var result = new GetStoredPaymentProfileResult
            {
                Success = response.Success,
                ResponseMessages = response.GetMessages()
            };

            // A failed call or an empty customer list returns the received Success and messages
            // with no PaymentProfile.
            if (!response.Success || response.Customers.Count == 0)
            {
                return result;
            }

            var customer = response.Customers.FirstOrDefault();
            // Throws if the returned customer id has no separator after its first character.
            var (customerId, paymentId) = GetCustomerAndPaymentProfileFromComposite(customer.CustomerId);
            // Success is overturned when PayTrace returns a profile whose customer part differs
            // from the requested one, for example "C200" for a request for "C100".
            if (customerId != parameter.CustomerProfileId)
            {
                result.Success = false;
                result.ResponseMessages = new List<string>(result.ResponseMessages) { "Ids do not match" };
                return result;
            }

            // Expiration joins month and year unpadded, so month 3 gives "3/" followed by the year
            // as stored.
            result.PaymentProfile = new PaymentProfileDto
            {
                PaymentProfileId = paymentId,
                MaskedCardNumber = customer.CreditCard.MaskedCcNumber,
                Expiration = $"{customer.CreditCard.ExpirationMonth}/{customer.CreditCard.ExpirationYear}"
            };
            return result;
        }

        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            if (parameter == null || parameter.CustomerProfileId == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            var token = payTraceApiClient.GetOAuthToken();

            // Built with the same composite rule as the get call, so removal targets the vault
            // entry whose key joins these two ids.
            var removeCustomerRequest = new DeleteCustomerProfileRequest
            {
                AuthToken = token,
                Endpoint = PayTraceApiClient.UrlCustomerProfileDelete,
                CustomerId = CreateCompositeVaultKey(parameter.CustomerProfileId, parameter.PaymentProfileId)
            };

            var response = payTraceApiClient.Send(removeCustomerRequest, TransactionType.RemovePaymentProfile);

            return new RemoveStoredPaymentProfileResult
            {
                Success = response.Success,
                ResponseMessages = response.GetMessages()
            };
        }

        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            if (parameter == null || parameter.CustomerNumber == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            // For example, a 36-character customer number is rejected before any network call.
            if (parameter.CustomerNumber.Length > MaxCustomerNumberLengthForPayTrace)
            {
                throw new NotSupportedException($"Only customer numbers less than or equal to {MaxCustomerNumberLengthForPayTrace} are supported!");
            }

            // Only "USD" passes; anything else, including null, throws NotSupportedException here.
            VerifyCurrencyCode(parameter.CurrencyCode);

            var token = payTraceApiClient.GetOAuthToken();

            // Uses a fresh timestamped key, so each stored card gets its own vault entry. The card
            // holder name becomes the billing address Name, and the card number goes through
            // GetCreditCard's token conversion.
            var createCustomerProfileRequest = new CreateCustomerProfileRequest
            {
                AuthToken = token,
                Endpoint = PayTraceApiClient.UrlCustomerProfileCreate,
                CustomerId = CreateCompositeVaultKey(parameter),
                BillingAddress = GetAddress(parameter.BillToAddress, parameter.CreditCard.CardHolderName),
                CredCard = GetCreditCard(parameter.CreditCard)
            };

            var response = payTraceApiClient.Send(createCustomerProfileRequest, TransactionType.StorePaymentProfile);
            var result = new StorePaymentProfileResult
            {
                Success = response.Success,
                ResponseMessages = response.GetMessages()
            };

            if (!result.Success)
            {
                return result;
            }

            // The returned customer id is split back, so for "AB_12_" plus a stamp the result is
            // customer "AB_12" with the stamp as payment profile id.
            var (customerId, paymentProfileId) = GetCustomerAndPaymentProfileFromComposite(response.CustomerId);

            result.CustomerProfileId = customerId;
            result.PaymentProfileId = paymentProfileId;
            return result;
        }

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // A card is required for every transaction type, including capture and void, which do
            // not send it.
            if (parameter == null || parameter.CreditCard == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            VerifyCurrencyCode(parameter.CurrencyCode);

            var token = payTraceApiClient.GetOAuthToken();
            // Throws NotSupportedException before any request for transaction types that
            // CreateRequest does not handle.
            var apiRequest = CreateRequest(parameter, token);

            var response = payTraceApiClient.Send(apiRequest, parameter.TransactionType);
            // ApprovalCode becomes ResponseNumber, and TransactionId becomes ResponseToken, the id
            // that capture and void later read back from OriginalRequestToken.
            var result = new SubmitTransactionResult
            {
                Success = response.Success,
                ResponseNumber = response.ApprovalCode,
                ResponseToken = response.TransactionId,
                ResponseMessages = response.GetMessages()
            };

            if (!response.Success)
                return result;

            // Runs only after success; the token utility receives the card number and the result.
            tokenExUtilities.SetPciToken(parameter.CreditCard.CardNumber, result);

            return result;
        }
        #endregion

        /// <summary>
        /// Exact, case-sensitive match against ValidCurrencyCodes, so "usd" is rejected.
        /// </summary>
        protected virtual void VerifyCurrencyCode(string currencyCode)
        {
            if (ValidCurrencyCodes.Contains(currencyCode))
            {
                return;
            }

            throw new NotSupportedException("Only the following currency codes are support: " + string.Join(",", ValidCurrencyCodes));
        }

        /// <summary>
        /// Creates a customer key to store in the gateway from the parameter from Jalnotec
        /// </summary>
        protected virtual string CreateCompositeVaultKey(StorePaymentProfileParameter parameter)
        {
            // The customer number must be unique within paytrace and here we are appending a timestamp to
            // allow a shopper to delete a card and then enter one that has the same card holder info as the deleted card.
            return parameter.CustomerNumber + DefaultCompositeKeySeparator + DateTimeProvider.Current.Now.ToString(TimeStampFormat);
        }


        /// <summary>
        /// Create a Vault Key from the customer and payment profile ids.
        /// This is needed for delete and get.
        /// </summary>
        protected virtual string CreateCompositeVaultKey(string customerProfileId, string paymentProfileId)
        {
            // For example, "C100" and "X7" give "C100_X7", the inverse of
            // GetCustomerAndPaymentProfileFromComposite.
            return customerProfileId + DefaultCompositeKeySeparator + paymentProfileId;
        }

        /// <summary>
        /// Creates a request based on the transaction type. Other transaction types will be added as needed.
        /// </summary>
        /// <param name="parameter">The from Jalnotec containing all of the needed information</param>
        /// <param name="token">The from PayTrace used per request</param>
        protected virtual IApiRequest CreateRequest(SubmitTransactionParameter parameter, string token)
        {
            IApiRequest apiRequest;
            // Keyed authorization, sale and credit send the full card and addresses; capture and
            // void reference the earlier transaction only; any other type throws.
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:
                case TransactionType.Credit:
                    var keyedTransaction = new KeyedRequest();
                    keyedTransaction.AuthToken = token;
                    keyedTransaction.Endpoint = GetTransactionEndpoint(parameter.TransactionType);
                    keyedTransaction.Amount = parameter.Amount;
                    keyedTransaction.BillingAddress = GetAddress(parameter.BillToAddress, parameter.CreditCard.CardHolderName);
                    // Null when there is no ship-to address, which drops shipping_address from the
                    // JSON.
                    keyedTransaction.ShippingAddress = GetAddress(parameter.ShipToAddress, parameter.CreditCard.CardHolderName);
                    keyedTransaction.CreditCard = GetCreditCard(parameter.CreditCard);
                    // When BypassCvv is set, no CSC is sent; otherwise the security code is
                    // converted by the token utility with the flag true, unlike the card number's
                    // false.
                    keyedTransaction.Csc = parameter.BypassCvv ? null : tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true);
                    keyedTransaction.CustomerReferenceId = parameter.ReferenceNumber;
                    apiRequest = keyedTransaction;
                    break;
                case TransactionType.Capture:
                    var captureRequest = new CaptureTransactionRequest();
                    captureRequest.AuthToken = token;
                    captureRequest.Endpoint = GetTransactionEndpoint(parameter.TransactionType);
                    captureRequest.TransactionId = parameter.OriginalRequestToken;
                    apiRequest = captureRequest;
                    break;
                case TransactionType.Void:
                    var voidRequest = new VoidTransactionRequest();
                    voidRequest.AuthToken = token;
                    voidRequest.Endpoint = GetTransactionEndpoint(parameter.TransactionType);
                    voidRequest.TransactionId = parameter.OriginalRequestToken;
                    apiRequest = voidRequest;
                    break;
                default:
                    throw new NotSupportedException(parameter.TransactionType.ToString());
            }

            return apiRequest;
        }

        protected virtual (string CustomerId, string PaymentProfileId) GetCustomerAndPaymentProfileFromComposite(string compositeCustomerVaultKey)
        {
            // Splits at the last separator: "AB_12_X7" gives ("AB_12", "X7"), and "C100_" gives
            // ("C100", "").
            var splitIndex = compositeCustomerVaultKey.LastIndexOf(DefaultCompositeKeySeparator);
            // Rejects -1 (no separator) and 0 (separator first, which would leave an empty
            // customer id).
            if (splitIndex < 1)
            {
                throw new Exception($"{compositeCustomerVaultKey} is not a composite key!");
            }

            var customerId = compositeCustomerVaultKey.Substring(0, splitIndex);
            var paymentProfileId = compositeCustomerVaultKey.Substring(splitIndex + 1);

            return (customerId, paymentProfileId);
        }



        protected virtual Address GetAddress(CreditCardAddressDto address, string cardName)
        {
            // A missing address maps to null, so the optional shipping address is omitted from the
            // JSON.
            if (address == null)
            {
                return null;
            }

            // The card holder name is used as Name for both billing and shipping addresses.
            return new Address
            {
                Name = cardName,
                StreetAddress = address.Address1,
                StreetAddress2 = address.Address2,
                City = address.City,
                State = address.State,
                Zip = address.PostalCode,
                Country = address.Country
            };
        }

        protected virtual CreditCard GetCreditCard(CreditCardDto creditCard)
        {
            // Sets only the number, converted with the flag false, and the expiry; masked_number
            // stays null and is omitted.
            return new CreditCard
            {
                CcNumber = tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                ExpirationMonth = creditCard.ExpirationMonth,
                ExpirationYear = creditCard.ExpirationYear
            };
        }

        private string GetTransactionEndpoint(TransactionType transactionType)
        {
            // Credit uses the keyed refund endpoint; types without a case, such as
            // GetPaymentProfile, throw.
            switch (transactionType)
            {
                case TransactionType.Credit:
                    return PayTraceApiClient.UrlKeyedRefund;
                case TransactionType.Sale:
                    return PayTraceApiClient.UrlKeyedSale;
                case TransactionType.Authorization:
                    return PayTraceApiClient.UrlKeyedAuthorization;
                case TransactionType.Capture:
                    return PayTraceApiClient.UrlCapture;
                case TransactionType.Void:
                    return PayTraceApiClient.UrlVoidTransaction;
                default: throw new NotSupportedException($"No endpoint supported for {transactionType} in PayTrace");
            }
        }

        #region Static Members
        /// <summary>
        /// The single accepted currency; VerifyCurrencyCode lists these in its error message.
        /// </summary>
        private static readonly IReadOnlyCollection<string> ValidCurrencyCodes = new List<string>
        {
            "USD"
        };
        #endregion
    }
}
