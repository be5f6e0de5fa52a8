namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;

    [DependencyName("AuthorizeDotNet")]
    public class PaymentGatewayAuthorizeDotNet : PaymentGatewayBase
    {
        /// <summary>
        /// A backstop for parsing responses from the gateway. Generally I would want to trigger on codes of "1" (Approved) or "2" (Declined), and anything else to be undesirable. 
        /// The problem with a code of "2" is that merchants have the ability to modify/manage some of the messages the gateway creates, and if they were to change the "This transaction has been declined."
        /// message to something else (which does occur in practice), we would have to have identical values in the ERP (or some other way of linking up to the appropriate messages). If we
        /// use a default value of "1", then in theory none of the actions will generate an undesirable response (so Authorize, Capture, Credit, Refund, Void, Get Profile, etc have all worked for
        /// me up until now).
        /// </summary>
        private static readonly string[] DefaultSuccessCodes = new[] { "1" };

        /// <summary>
        /// Kept alongside gatewaySettings, which is built from it once and then changed by each
        /// request's overrides.
        /// </summary>
        private readonly AuthorizeDotNetSettings authorizeDotNetSettings;

        private readonly IAuthorizeDotNetClient authorizeDotNetClient;

        private readonly IHttpContextAccessor httpContextAccessor;

        /// <summary>
        /// One mutable copy is shared by every call on this gateway instance, so overrides applied
        /// by one request stay in effect for the next unless that request overrides the same keys.
        /// </summary>
        private readonly OverriddenSettings gatewaySettings;

        private readonly ITokenExUtilities tokenExUtilities;

        /// <summary>
        /// Instantiates a new instance of the class.
        /// </summary>
        /// <param name="authorizeDotNetSettings">The Authorize.Net settings.</param>
        /// <param name="tokenExUtilities">The token ex utilities.</param>
        /// <param name="httpContextAccessor">The HTTP context accessor.</param>
        /// <param name="authorizeDotNetClient">The Authorize.Net Client.</param>
        public PaymentGatewayAuthorizeDotNet(
            AuthorizeDotNetSettings authorizeDotNetSettings,
            ITokenExUtilities tokenExUtilities,
            IHttpContextAccessor httpContextAccessor,
            IAuthorizeDotNetClient authorizeDotNetClient)
        {
            this.authorizeDotNetSettings = authorizeDotNetSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.httpContextAccessor = httpContextAccessor;
            this.authorizeDotNetClient = authorizeDotNetClient;

            this.gatewaySettings = new OverriddenSettings(authorizeDotNetSettings);
        }

        /// <inheritdoc />
        public override bool SupportsStoredPaymentProfiles => this.gatewaySettings.PaymentTokenizationEnabled;

        /// <inheritdoc />
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // Overrides are applied before anything reads gatewaySettings, because the customer
            // lookup, the IP setting and the success codes below all depend on them.
            this.OverrideSettingValues(parameter.OverridePaymentGatewaySettings);
            createTransactionRequest request = new createTransactionRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(parameter.OverridePaymentGatewaySettings),
                refId = parameter.ReferenceNumber
            };

            getCustomerProfileResponse gatewayCustomerProfile = null;
            // Profile handling runs only for Authorization and Sale; Capture, Credit and Void refer
            // to an earlier transaction by OriginalRequestToken instead.
            if (!parameter.CustomerProfileId.IsBlank())
            {
                if (parameter.TransactionType == TransactionType.Authorization ||
                    parameter.TransactionType == TransactionType.Sale)
                {
                    gatewayCustomerProfile = this.GetCustomer(this.authorizeDotNetClient, parameter.CustomerProfileId);

                    // When the profile lookup returns no profile, the switch below falls back to
                    // charging the card details directly.
                    if (gatewayCustomerProfile?.profile != null)
                    {
                        var shipToAddress = this.GetCustomerAddress(parameter.ShipToAddress);
                        // The ship-to address is added to the profile only when no stored entry
                        // matches on every field compared by AddressAreEqual, which keeps the list
                        // from gaining duplicates.
                        if (gatewayCustomerProfile.profile.shipToList == null ||
                            !gatewayCustomerProfile.profile.shipToList.Any(x => this.AddressAreEqual(x, shipToAddress)))
                        {
                            this.CreateCustomerShippingAddress(this.authorizeDotNetClient, parameter.CustomerProfileId, shipToAddress);
                        }
                    }
                }
            }

            // A transaction type with no case here leaves transactionRequest null, and the request
            // is still sent.
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:

                    request.transactionRequest = gatewayCustomerProfile?.profile == null
                        ? this.CreateAuthorizationRequest(parameter, false)
                        : this.CreateTransactionUsingProfile(
                            parameter.Amount,
                            parameter.ReferenceNumber,
                            gatewayCustomerProfile.profile.customerProfileId,
                            parameter.PaymentProfileId,
                            false);
                    break;
                case TransactionType.Sale:

                    request.transactionRequest = gatewayCustomerProfile?.profile == null
                        ? this.CreateAuthorizationRequest(parameter, true)
                        : this.CreateTransactionUsingProfile(
                            parameter.Amount,
                            parameter.ReferenceNumber,
                            gatewayCustomerProfile.profile.customerProfileId,
                            parameter.PaymentProfileId,
                            true);
                    break;
                case TransactionType.Capture:

                    request.transactionRequest = new transactionRequestType
                    {
                        amount = parameter.Amount,
                        refTransId = parameter.OriginalRequestToken,
                        transactionType = transactionTypeEnum.priorAuthCaptureTransaction.ToString(),
                        customerIP = this.GetClientIpIfEnabled()
                    };
                    break;

                case TransactionType.Credit:

                    request.transactionRequest = this.CreateCreditRequest(parameter);
                    break;

                case TransactionType.Void:

                    request.transactionRequest = new transactionRequestType
                    {
                        amount = parameter.Amount,
                        refTransId = parameter.OriginalRequestToken,
                        transactionType = transactionTypeEnum.voidTransaction.ToString(),
                        customerIP = this.GetClientIpIfEnabled()
                    };
                    break;
            }

            // The currency is set after the switch so that every branch gets it from one place.
            if (request.transactionRequest != null)
            {
                request.transactionRequest.currencyCode = parameter.CurrencyCode;
            }

            createTransactionResponse response = this.authorizeDotNetClient.DoRequest<createTransactionRequest, createTransactionResponse>(request, parameter.TransactionType);

            // A null response is reported as a connection error, with no messages attached.
            if (response == null)
            {
                return new SubmitTransactionResult { Success = false, IsConnectionError = true };
            }

            // Both the envelope result code and the transaction response code must pass; a
            // response code counts as success only if it is "1" or listed in
            // SuccessfulResponseCodes.
            SubmitTransactionResult submitTransactionResult = new SubmitTransactionResult
            {
                Success = response.messages?.resultCode == messageTypeEnum.Ok && this.IsSuccessCode(response.transactionResponse?.responseCode),
                ResponseNumber = response.transactionResponse?.authCode,
                ResponseToken = response.transactionResponse?.transId
            };

            // Envelope messages come first, followed by transaction errors; each piece starts with
            // a space, so the joined text begins with one.
            if (!submitTransactionResult.Success)
            {
                StringBuilder stringBuilder = new StringBuilder();

                // message element is preferred
                if (response.messages?.message?.Length > 0)
                {
                    foreach (var message in response.messages.message)
                    {
                        stringBuilder.Append(" " + message.text);
                    }
                }

                if (response.transactionResponse?.errors?.Length > 0)
                {
                    foreach (var responseError in response.transactionResponse.errors)
                    {
                        stringBuilder.Append(" " + responseError.errorText);
                    }
                }

                submitTransactionResult.ResponseMessages.Add(this.BuildRejectMessage(response.transactionResponse?.responseCode, stringBuilder.ToString()));
            }

            // Runs on both success and failure so the result can carry a PCI token for the
            // submitted card number when there is one.
            this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, submitTransactionResult);

            return submitTransactionResult;
        }

        /// <summary>
        /// Creates the authorization request.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="includeCapture">If true, includes the capture option on request.</param>
        /// <returns>An instantiated transaction request.</returns>
        protected virtual transactionRequestType CreateAuthorizationRequest(SubmitTransactionParameter parameter, bool includeCapture)
        {
            // Called again here because subclasses may call this method directly, without going
            // through SubmitTransaction.
            this.OverrideSettingValues(parameter.OverridePaymentGatewaySettings);

            // Setting billTo parameters. A valid BillTo address is not required but we are setting these values 
            // as they are part of the fraud management strategy used by Authorize.net
            // https://developer.authorize.net/guides/FraudDetection/Integration_Considerations.html#ChecklistForAVS
            // https://support.authorize.net/s/article/What-is-the-Advanced-Fraud-Detection-Suite-AFDS

            var indexOfSpace = parameter.CreditCard.CardHolderName.IndexOf(" ", StringComparison.Ordinal);
            // By default the bill-to name comes from the billing address, and it is replaced only
            // when the cardholder name splits cleanly.
            var billToFirstName = parameter.BillToAddress.FirstName;
            var billToLastName = parameter.BillToAddress.LastName;

            // checking for a space to split names, make sure its not the last character and that there are strings on both sides of the split before using it.
            if (indexOfSpace != -1)
            {
                // The split happens at the first space, so "Mary Ann Smith" gives first name
                // "Mary" and last name "Ann Smith".
                var firstNameCheck = parameter.CreditCard.CardHolderName.Substring(0, indexOfSpace);
                var lastNameCheck = parameter.CreditCard.CardHolderName.Substring(indexOfSpace + 1);

                // A name such as "Smith " or " Smith" leaves one side blank, so the billing
                // address names are kept in that case.
                if (!string.IsNullOrWhiteSpace(firstNameCheck) && !string.IsNullOrWhiteSpace(lastNameCheck))
                {
                    billToFirstName = firstNameCheck;

                    billToLastName = lastNameCheck;
                }
            }

            return new transactionRequestType
            {
                amount = parameter.Amount,
                transactionType = includeCapture ? transactionTypeEnum.authCaptureTransaction.ToString() : transactionTypeEnum.authOnlyTransaction.ToString(),
                payment = new paymentType
                {
                    Item = this.GetCreditCard(parameter.CreditCard, parameter.BypassCvv)
                },
                order = new orderType
                {
                    invoiceNumber = parameter.ReferenceNumber
                },
                shipTo = this.GetCustomerAddress(parameter.ShipToAddress),
                billTo = this.GetCustomerAddress(parameter.BillToAddress, billToFirstName, billToLastName),
                customer = new customerDataType
                {
                    email = parameter.BillToAddress.Email
                },
                customerIP = this.GetClientIpIfEnabled()
            };
        }

        /// <inheritdoc />
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            // This lookup uses GetMerchantAuthentication with no arguments, so it relies on the
            // overrides having already been written into gatewaySettings.
            this.OverrideSettingValues(parameter.OverridePaymentGatewaySettings);
            GetStoredPaymentProfileResult result = new GetStoredPaymentProfileResult();

            var request = new getCustomerProfileRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(),
                customerProfileId = parameter.CustomerProfileId
            };

            var response = this.authorizeDotNetClient.DoRequest<getCustomerProfileRequest, getCustomerProfileResponse>(
                request,
                TransactionType.GetPaymentProfile
                );

            // Only a profile whose ID matches exactly is used; if none matches, Success stays
            // false and PaymentProfile stays null.
            var paymentProfile = response?.profile?.paymentProfiles?.FirstOrDefault(x => x.customerPaymentProfileId == parameter.PaymentProfileId);

            if (paymentProfile != null)
            {
                result.Success = true;

                // The as-cast yields null for payment types that are not masked cards, and then
                // the card number and expiration are left null.
                var creditCardPaymentProfile = paymentProfile.payment.Item as creditCardMaskedType;

                result.PaymentProfile = new PaymentProfileDto
                {
                    PaymentProfileId = paymentProfile.customerPaymentProfileId,
                    MaskedCardNumber = creditCardPaymentProfile?.cardNumber,
                    Expiration = creditCardPaymentProfile?.expirationDate
                };
            }

            return result;
        }

        /// <inheritdoc />
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            this.OverrideSettingValues(parameter.OverridePaymentGatewaySettings);

            var customerAddress = this.GetCustomerAddress(parameter.BillToAddress);

            var customerIdToUse = this.gatewaySettings.UseComplexMerchantCustomer
                                      ? parameter.CustomerNumber + " " + parameter.UserEmail
                                      : parameter.CustomerNumber;

            // With no profile ID given, a new profile is created; CreateCustomer also recovers the
            // ID of a profile that already exists.
            var customerProfileId = parameter.CustomerProfileId.IsBlank()
                                        ? this.CreateCustomer(this.authorizeDotNetClient, customerIdToUse, parameter.BillToAddress.Email).customerProfileId
                                        : this.GetCustomer(this.authorizeDotNetClient, parameter.CustomerProfileId)?.profile?.customerProfileId;

            string customerPaymentProfileId;
            // A failure while creating the payment profile still returns the customer profile ID,
            // so the caller can keep it for a retry.
            try
            {
                customerPaymentProfileId = this.CreateCustomerPaymentProfile(
                    this.authorizeDotNetClient, customerProfileId,
                    parameter.CreditCard,
                    customerAddress)?.customerPaymentProfileId;

                // A rejected profile comes back without an ID (a duplicate card still names the existing one).
                if (customerPaymentProfileId.IsBlank())
                {
                    return new StorePaymentProfileResult
                    {
                        Success = false,
                        CustomerProfileId = customerProfileId
                    };
                }
            }
            catch
            {
                return new StorePaymentProfileResult
                {
                    Success = false,
                    CustomerProfileId = customerProfileId
                };
            }

            return new StorePaymentProfileResult
            {
                Success = true,
                CustomerProfileId = customerProfileId,
                PaymentProfileId = customerPaymentProfileId
            };
        }

        /// <inheritdoc />
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            this.OverrideSettingValues(parameter.OverridePaymentGatewaySettings);

            var request = new deleteCustomerPaymentProfileRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(),
                customerProfileId = parameter.CustomerProfileId,
                customerPaymentProfileId = parameter.PaymentProfileId
            };

            var snappyResponse = this.authorizeDotNetClient.DoRequest<deleteCustomerPaymentProfileRequest, deleteCustomerPaymentProfileResponse>(
                request,
                TransactionType.RemovePaymentProfile
                );

            // Success is taken only from the envelope result code, since a delete returns no
            // transaction response code.
            var success = snappyResponse.messages.resultCode == messageTypeEnum.Ok;

            return new RemoveStoredPaymentProfileResult
            {
                Success = success
            };
        }

        /// <summary>
        /// Creates an instantiated transaction request based on a customer profile.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="referenceNumber">The reference number.</param>
        /// <param name="customerProfileId">The customer profile Id.</param>
        /// <param name="paymentProfileId">The payment profile Id.</param>
        /// <param name="includeCapture">if set to <c>true</c>, include capture.</param>
        /// <returns>The transaction request.</returns>
        protected virtual transactionRequestType CreateTransactionUsingProfile(
            decimal amount,
            string referenceNumber,
            string customerProfileId,
            string paymentProfileId,
            bool includeCapture)
        {
            // The stored profile stands in for card and address data, so this request carries no
            // payment, billTo or shipTo.
            var profileToCharge = new customerProfilePaymentType
            {
                customerProfileId = customerProfileId,
                paymentProfile = new paymentProfile
                {
                    paymentProfileId = paymentProfileId
                }
            };

            return new transactionRequestType
            {
                transactionType = includeCapture ? transactionTypeEnum.authCaptureTransaction.ToString() : transactionTypeEnum.authOnlyTransaction.ToString(),
                amount = amount,
                profile = profileToCharge,
                customerIP = this.GetClientIpIfEnabled()
            };
        }

        /// <summary>
        /// Checks to see if the two addresses passed offer enough information to assume they represent the same physical address.
        /// </summary>
        /// <param name="firstAddress">The first address to compare.</param>
        /// <param name="secondAddress">The second address to compare.</param>
        /// <returns>true if they match, false if they don't</returns>
        protected virtual bool AddressAreEqual(customerAddressType firstAddress, customerAddressType secondAddress)
        {
            // The street line is not compared, so two addresses that differ only in street count
            // as equal. Comparisons are ordinal and case-sensitive, and two nulls match.
            return firstAddress.city == secondAddress.city
                   && firstAddress.company == secondAddress.company
                   && firstAddress.country == secondAddress.country
                   && firstAddress.firstName == secondAddress.firstName
                   && firstAddress.lastName == secondAddress.lastName
                   && firstAddress.phoneNumber == secondAddress.phoneNumber
                   && firstAddress.state == secondAddress.state
                   && firstAddress.zip == secondAddress.zip;
        }

        /// <summary>
        /// Generates a message from the Authorize.Net return code, as well as a longer message if there is one.
        /// </summary>
        /// <param name="responseCode">The response code from Authorize.net.</param>
        /// <param name="message">Detailed messages if messages are included in the response.</param>
        /// <returns>formatted string</returns>
        protected virtual string BuildRejectMessage(string responseCode, string message)
        {
            string baseMessage;
            // Codes "2", "3" and "4" get fixed text; any other code, including null, gets the
            // generic form.
            switch (responseCode)
            {
                case "2":
                    baseMessage = $"Response Code: [{responseCode}] This transaction has been declined.";
                    break;
                case "3":
                    baseMessage = $"Response Code: [{responseCode}] There has been an error processing this transaction.";
                    break;
                case "4":
                    baseMessage = $"Response Code: [{responseCode}] This transaction is being held for review.";
                    break;
                default:
                    baseMessage = $"Unhandled Response Code: [{responseCode}].";
                    break;
            }

            // SubmitTransaction always passes a string, possibly empty, so the "Detailed message"
            // suffix is always appended there.
            if (message != null)
            {
                baseMessage += $" Detailed message: {message}";
            }

            return baseMessage;
        }

        /// <summary>
        /// Creates the merchant authentication type object.
        /// </summary>
        /// <returns>The merchant authentication</returns>
        protected virtual merchantAuthenticationType GetMerchantAuthentication()
        {
            return new merchantAuthenticationType
            {
                name = this.gatewaySettings.MerchantId,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = this.gatewaySettings.TransactionKey
            };
        }

        /// <summary>
        /// Creates the merchant authentication type object from overriden settings.
        /// </summary>
        /// <param name="overridePaymentGatewaySettings">Optional gateway setting overrides.</param>
        /// <returns>The merchant authentication</returns>
        protected virtual merchantAuthenticationType GetMerchantAuthentication(Dictionary<string, string> overridePaymentGatewaySettings)
        {
            // Credentials are resolved from the override dictionary directly, falling back to the
            // current gatewaySettings values when a key is absent.
            PaymentGatewaySettingsOverrideService gatewaySettingsOverrideService = new PaymentGatewaySettingsOverrideService(overridePaymentGatewaySettings);

            return new merchantAuthenticationType
            {
                name = gatewaySettingsOverrideService.GetOverrideSettingValueIfExists("MerchantId", this.gatewaySettings.MerchantId),
                ItemElementName = ItemChoiceType.transactionKey,
                Item = gatewaySettingsOverrideService.GetOverrideSettingValueIfExists("TransactionKey", this.gatewaySettings.TransactionKey)
            };
        }

        /// <summary>
        /// Creates a customer address object from our CreditCardAddressDto class
        /// </summary>
        /// <param name="address">The credit card address to utilize.</param>
        /// <param name="firstName">The first name of the person associated with the address.</param>
        /// <param name="lastName">The last name of the person associated with the address.</param>
        /// <returns>the instantiated gateway object</returns>
        protected virtual customerAddressType GetCustomerAddress(CreditCardAddressDto address, string firstName = null, string lastName = null)
        {
            // Explicit names take priority over the address's names; phone number and email are
            // not copied, even though AddressAreEqual compares phoneNumber.
            return new customerAddressType
            {
                company = address.Company,
                firstName = firstName ?? address.FirstName,
                lastName = lastName ?? address.LastName,
                address = address.Address1,
                city = address.City,
                country = address.Country,
                state = address.State,
                zip = address.PostalCode
            };
        }

        /// <summary>
        /// Converts our Jalnotec CreditCardDto to the type required by the gateway.
        /// </summary>
        /// <param name="creditCard">The credit card.</param>
        /// <returns>The instantiated gateway object</returns>
        protected virtual creditCardType GetCreditCard(CreditCardDto creditCard)
        {
            return this.GetCreditCard(creditCard, false);
        }

        /// <summary>
        /// Converts our Jalnotec CreditCardDto to the type required by the gateway.
        /// </summary>
        /// <param name="creditCard">The credit card.</param>
        /// <param name="bypassCvv">whether or not to bypass the normal CVV value usage (ie the payment is an echeck)</param>
        /// <returns>The instantiated gateway object</returns>
        protected virtual creditCardType GetCreditCard(CreditCardDto creditCard, bool bypassCvv)
        {
            // Card values go through tokenExUtilities, so they may be placeholders that are
            // replaced when the request is sent. The expiration is year, then a two-digit month,
            // for example 2027 and 3 give "2027-03".
            return new creditCardType
            {
                cardNumber = this.tokenExUtilities.GetTokenExValue(creditCard.CardNumber, false),
                cardCode = bypassCvv ? null : this.tokenExUtilities.GetTokenExValue(creditCard.SecurityCode, true),
                expirationDate = $"{creditCard.ExpirationYear}-{creditCard.ExpirationMonth:D2}"
            };
        }

        /// <summary>
        /// Fetches a customer transaction profile.
        /// </summary>
        /// <param name="client">The client object.</param>
        /// <param name="customerProfileId">The customer profile Id.</param>
        /// <returns>the transaction's profile.</returns>
        private getCustomerProfileResponse GetCustomer(IAuthorizeDotNetClient client, string customerProfileId)
        {
            var request = new getCustomerProfileRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(),
                customerProfileId = customerProfileId
            };

            return client.DoRequest<getCustomerProfileRequest, getCustomerProfileResponse>(request, TransactionType.GetPaymentProfile);
        }

        /// <summary>
        /// Requests/creates a new customer profile.
        /// </summary>
        /// <param name="client">The gateway client object to utilize.</param>
        /// <param name="customerProfileId">The customer profile Id.</param>
        /// <param name="email">The email (if any) associated with the user profile.</param>
        /// <returns>The customer profile data.</returns>
        protected virtual createCustomerProfileResponse CreateCustomer(IAuthorizeDotNetClient client, string customerProfileId, string email)
        {
            var customerProfile = new customerProfileType
            {
                email = email,
                merchantCustomerId = customerProfileId
            };

            var request = new createCustomerProfileRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(),
                profile = customerProfile
            };

            // The profile-creation request is sent tagged as TransactionType.GetPaymentProfile.
            var result = client.DoRequest<createCustomerProfileRequest, createCustomerProfileResponse>(request, TransactionType.GetPaymentProfile);

            // If the profile already exists, take its ID from the duplicate message
            // and set it for us to use in assigning the new payment profile etc.
            var customerExists = result.messages.message.FirstOrDefault(o => o.code == "E00039");
            // Error E00039 reports a duplicate profile; the first standalone number in its text is
            // taken as the existing profile ID, so the caller can keep going with it.
            if (result.customerProfileId == null && customerExists != null)
            {
                var regex = Regex.Match(customerExists.text, @"\b\d+\b");
                if (regex.Success)
                {
                    result.customerProfileId = regex.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Requests/creates a new credit card profile for a given customer profile.
        /// </summary>
        /// <param name="client">The client object.</param>
        /// <param name="customerProfileId">The customer profile Id.</param>
        /// <param name="creditCard">The credit card for the payment profile.</param>
        /// <param name="customerAddress">The customer address.</param>
        /// <returns>The credit card profile</returns>
        protected virtual createCustomerPaymentProfileResponse CreateCustomerPaymentProfile(
            IAuthorizeDotNetClient client,
            string customerProfileId,
            CreditCardDto creditCard,
            customerAddressType customerAddress)
        {
            var card = this.GetCreditCard(creditCard);
            // The security code is cleared before a stored payment profile is created, so it is
            // never saved with the profile.
            card.cardCode = null;

            var snappyPaymentProfile = new customerPaymentProfileType
            {
                payment = new paymentType
                {
                    Item = card
                },
                billTo = customerAddress
            };

            var request = new createCustomerPaymentProfileRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(),
                customerProfileId = customerProfileId,
                paymentProfile = snappyPaymentProfile,
                validationModeSpecified = true,
                validationMode = this.gatewaySettings.TestMode ? validationModeEnum.testMode : validationModeEnum.liveMode
            };

            return client.DoRequest<createCustomerPaymentProfileRequest, createCustomerPaymentProfileResponse>(request, TransactionType.StorePaymentProfile);
        }

        /// <summary>
        /// Requests/creates a new shipping address given a customer profile Id.
        /// </summary>
        /// <param name="client">The client object.</param>
        /// <param name="customerProfileId">The customer profile Id.</param>
        /// <param name="customerAddress">The shipping address to be added to the profile.</param>
        /// <returns>the shipping address profile.</returns>
        protected virtual createCustomerShippingAddressResponse CreateCustomerShippingAddress(IAuthorizeDotNetClient client, string customerProfileId, customerAddressType customerAddress)
        {
            var request = new createCustomerShippingAddressRequest
            {
                merchantAuthentication = this.GetMerchantAuthentication(),
                customerProfileId = customerProfileId,
                address = customerAddress
            };

            return client.DoRequest<createCustomerShippingAddressRequest, createCustomerShippingAddressResponse>(request, TransactionType.GetPaymentProfile);
        }

        /// <summary>
        /// Creates a refund transaction type.
        /// </summary>
        /// <param name="parameter">The parameter for the transaction.</param>
        /// <returns>An instantiated refund request.</returns>
        protected virtual transactionRequestType CreateCreditRequest(SubmitTransactionParameter parameter)
        {
            // A refund sends only the last four digits of the card and the placeholder expiration
            // "xxxx", with the original transaction ID in refTransId.
            return new transactionRequestType
            {
                amount = parameter.Amount,
                refTransId = parameter.OriginalRequestToken,
                transactionType = transactionTypeEnum.refundTransaction.ToString(),
                payment = new paymentType
                          {
                              Item = new creditCardType
                                     {
                                         cardNumber = parameter.CreditCard.CardNumber.Substring(parameter.CreditCard.CardNumber.Length - 4),
                                         expirationDate = "xxxx"
                                     }
                          },
                customerIP = this.GetClientIpIfEnabled()
            };
        }

        internal string GetClientIpIfEnabled()
        {
            if (!this.gatewaySettings.UseEndUserIpAddress)
            {
                // Optional setting to send the end user's IP for risk analysis. Defaulting to false for backwards compatibility.
                return null;
            }

            // The client IP is resolved through the X-Forwarded-For header; this needs a current
            // HttpContext.
            return this.httpContextAccessor.HttpContext.Request.ClientIp("X-Forwarded-For", true);
        }

        internal IEnumerable<string> GetSuccessCodes(string multivalueField)
        {
            if (multivalueField == null)
            {
                return DefaultSuccessCodes;
            }

            // Configured codes are added to "1" and never replace it. For example, "1, 4,,5" gives
            // {"1","4","5"}, with blank entries dropped and each value trimmed.
            return DefaultSuccessCodes.Union(multivalueField.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim()));
        }

        internal bool IsSuccessCode(string responseCode)
        {
            return this.GetSuccessCodes(this.gatewaySettings.SuccessfulResponseCodes).Contains(responseCode);
        }

        protected override void OverrideSettingValues(IDictionary<string, string> settingValues)
        {
            this.gatewaySettings.OverrideGatewaySettings(settingValues);
        }
    }
}
