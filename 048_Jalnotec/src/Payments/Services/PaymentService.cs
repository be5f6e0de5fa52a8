/*
 * Runs card and eCheck payments through pluggable gateways and keeps the signed-in user's saved
 * payment profiles. AddPaymentTransaction sends authorizations, sales and eChecks to
 * SubmitNewTransaction and every other type to SubmitReferenceTransaction. Both paths build a
 * CreditCardTransaction with CreateCreditCardTransaction, submit it through SubmitTransaction,
 * then record the outcome with UpdateCreditCardTransaction. Saved profiles are written straight to
 * UserPaymentProfile rows when an iframe tokenizer mode is active; otherwise they go through the
 * gateway's stored-profile calls. GetPaymentGateway does all gateway selection, and state is
 * shared through the ambient SiteContext and the unit of work from the factory.
 */
namespace Jalnotec.Payments.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Payments.Services.Parameters;
    using Jalnotec.Payments.Services.Results;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Application service for payments. Every public entry point reads PaymentSettings as they
    /// stand at call time, so a website override applied in AddPaymentTransaction affects every
    /// later step of that call.
    /// </summary>
    public class PaymentService : ServiceBase, IPaymentService, IDependency
    {
        /// <summary>
        /// Property key on UserProfile that holds the gateway's customer profile id. Adding,
        /// removing and paying with a stored profile all read it, and a successful gateway store
        /// writes it.
        /// </summary>
        public const string StoredCustomerProfileIdKey = "StoredCustomerProfileId";

        /// <summary>
        /// Key looked up in an OverridePaymentGatewaySettings dictionary to choose a gateway by
        /// name instead of the site's configured gateway.
        /// </summary>
        private const string PaymentGatewayNameKey = "PaymentGatewayName";
        
        private readonly IPaymentGatewayFactory paymentGatewayFactory;

        private readonly ICartOrderProviderFactory cartOrderProviderFactory;

        private readonly ICustomerService customerService;

        private readonly PaymentSettings paymentSettings;

        private readonly CheckoutSettings checkoutSettings;

        private readonly ITokenExUtilities tokenExUtilities;
        
        private readonly IECheckPaymentGatewayFactory eCheckPaymentGatewayFactory;

        private readonly OrderManagementGeneralSettings orderManagementGeneralSettings;

        public PaymentService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IPaymentGatewayFactory paymentGatewayFactory,
            ICartOrderProviderFactory cartOrderProviderFactory,
            ICustomerService customerService,
            PaymentSettings paymentSettings,
            CheckoutSettings checkoutSettings, 
            ITokenExUtilities tokenExUtilities, 
            IECheckPaymentGatewayFactory eCheckPaymentGatewayFactory, 
            OrderManagementGeneralSettings orderManagementGeneralSettings)
            : base(unitOfWorkFactory)
        {
            this.paymentGatewayFactory = paymentGatewayFactory;
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.customerService = customerService;
            this.paymentSettings = paymentSettings;
            this.checkoutSettings = checkoutSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.eCheckPaymentGatewayFactory = eCheckPaymentGatewayFactory;
            this.orderManagementGeneralSettings = orderManagementGeneralSettings;
        }

        /// <summary>
        /// Ignores its parameter. Returns true only when saved cards are enabled and the iframe
        /// mode is neither Disabled nor HostedCheckout.
        /// </summary>
        public GetPaymentSettingsResult GetPaymentSettings(GetPaymentSettingsParameter parameter)
        {
            return new GetPaymentSettingsResult
            {
                SupportsStoredPaymentProfiles = this.checkoutSettings.EnableSavedCreditCards // Admin setting
                                                && this.paymentSettings.UsePaymentSettingsIFrame
                                                != PaymentGatewayIFrameType.Disabled 
                                                && this.paymentSettings.UsePaymentSettingsIFrame 
                                                != PaymentGatewayIFrameType.HostedCheckout
            };
        }

        /// <summary>
        /// Entry point for every payment transaction type. Only admin calls may run without a
        /// signed-in user profile in the site context.
        /// </summary>
        [Transaction]
        public AddPaymentTransactionResult AddPaymentTransaction(AddPaymentTransactionParameter parameter)
        {
            if (!parameter.IsAdmin && SiteContext.Current.UserProfileDto == null)
            {
                return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            if (parameter.WebsiteId.HasValue)
            {
                // Applied before anything else so that the gateway, iframe mode and token scheme
                // read later in this call resolve against the requested website.
                this.paymentSettings.OverrideCurrentWebsite(parameter.WebsiteId);
            }

            // These three types start a payment. Every other type, such as
            // PriorAuthorizationCapture or Void, refers to an earlier request and needs its
            // request number.
            var isNewTransaction = parameter.TransactionType == TransactionType.Authorization || parameter.TransactionType == TransactionType.AuthorizationAndCapture || parameter.TransactionType == TransactionType.ECheck;
            
            // New Transaction
            if (isNewTransaction)
            {
                return this.SubmitNewTransaction(parameter);
            }

            // Reference Transaction
            return this.SubmitReferenceTransaction(parameter);
        }

        /// <summary>
        /// Reads saved profiles from the cached UserProfileDto in the site context. It makes no
        /// database query and no gateway call.
        /// </summary>
        [Transaction]
        public GetPaymentProfileCollectionResult GetPaymentProfileCollection(GetPaymentProfileCollectionParameter parameter)
        {
            var userProfile = SiteContext.Current.UserProfileDto;

            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<GetPaymentProfileCollectionResult>(SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // CardIdentifier is exposed as PaymentProfileId, and callers send that value back when
            // they pay with or remove the card. Rows saved without a token scheme report the
            // current TokenExTokenScheme setting.
            var paymentProfiles = userProfile.UserPaymentProfiles.Select(
                o => new PaymentProfileDto
                {
                    PaymentProfileId = o.CardIdentifier,
                    CardType = o.CardType,
                    MaskedCardNumber = o.MaskedCardNumber,
                    Expiration = o.ExpirationDate,
                    Description = o.Description,
                    Address1 = o.Address1,
                    Address2 = o.Address2,
                    Country = o.Country,
                    State = o.State,
                    City = o.City,
                    PostalCode = o.PostalCode,
                    IsDefault = o.IsDefault,
                    TokenScheme = o.TokenScheme.IsBlank() ? this.paymentSettings.TokenExTokenScheme : o.TokenScheme
                }).ToList();

            return new GetPaymentProfileCollectionResult { PaymentProfiles = paymentProfiles };
        }

        /// <summary>
        /// Saves a card for the current user, either locally in iframe modes or through the
        /// gateway's stored-profile API.
        /// </summary>
        [Transaction]
        public AddPaymentProfileResult AddPaymentProfile(AddPaymentProfileParameter parameter)
        {
            var userProfileDto = SiteContext.Current.UserProfileDto;

            if (userProfileDto == null)
            {
                return this.CreateErrorServiceResult<AddPaymentProfileResult>(SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }
            
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // Loads the tracked entity rather than using the DTO, so property and collection
            // changes made below are persisted with the unit of work.
            var userProfile = unitOfWork.GetRepository<UserProfile>().Get(userProfileDto.Id);

            // A null BillToId falls back to the site context's bill-to. An explicit id is resolved
            // through the customer service.
            var billToResult = this.GetBillTo(parameter.BillToId);
            if (billToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<AddPaymentProfileResult>(billToResult.SubCode, billToResult.Message);
            }

            var customer = billToResult.BillTo;
            // The card's own address is used unless the card is flagged UseBillingAddress, in
            // which case the bill-to customer's address is used.
            var billToAddress = CreateCreditCardAddress(customer, parameter.CreditCard);

            // In every iframe mode except Disabled and Alternative, with saved cards enabled, the
            // card is stored locally and the gateway is never called. The incoming CardNumber is
            // kept as CardIdentifier. With saved cards disabled, control falls through to the
            // gateway path.
            if (this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Disabled
                && this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Alternative)
            {
                if (this.checkoutSettings.EnableSavedCreditCards)
                {
                    var userPaymentProfile = new UserPaymentProfile
                    {
                        CardIdentifier = parameter.CreditCard.CardNumber,
                        CardType = parameter.CreditCard.CardType,
                        CardHolderName = parameter.CreditCard.CardHolderName,
                        MaskedCardNumber = 
                            !parameter.CreditCard.MaskedCardNumber.IsBlank() 
                                ? parameter.CreditCard.MaskedCardNumber 
                                : "***-" + this.GetLastFourDigits(parameter.CreditCard.CardNumber),
                        ExpirationDate = $"{parameter.CreditCard.ExpirationMonth:00}/{parameter.CreditCard.ExpirationYear.ToString("0000").Substring(2)}",
                        Address1 = billToAddress.Address1,
                        Address2 = billToAddress.Address2,
                        City = billToAddress.City,
                        State = billToAddress.State,
                        Country = billToAddress.Country,
                        PostalCode = billToAddress.PostalCode,
                        TokenScheme = this.paymentSettings.TokenExTokenScheme
                    };

                    // In PayPal mode, Token2 from the transaction the caller already ran becomes
                    // AccountIdentifier. SubmitNewTransaction passes that value on as PayerId when
                    // the card is reused.
                    if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.PayPal)
                    {
                        userPaymentProfile.AccountIdentifier = parameter.AddPaymentResult.CreditCardTransaction.Token2;
                    }

                    // AddUserPaymentProfile returns quietly when it finds a duplicate, so success
                    // is reported even if no row was added.
                    this.AddUserPaymentProfile(userProfile, userPaymentProfile);
                    return new AddPaymentProfileResult();
                }
            }
            
            // Gateway path. It needs a gateway that can store profiles, chosen from the override
            // dictionary or from the site setting.
            var paymentGateway = this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);
            if (!paymentGateway.SupportsStoredPaymentProfiles)
            {
                return this.CreateErrorServiceResult<AddPaymentProfileResult>(SubCode.NotSupported, string.Format(MessageProvider.Current.Not_Supported, "Stored Payment Profiles"));
            }

            var storeParameter = new StorePaymentProfileParameter
            {
                CustomerProfileId = userProfile.GetProperty(StoredCustomerProfileIdKey, string.Empty),
                CustomerNumber = customer.CustomerNumber,
                CurrencyCode = parameter.CurrencyCode,
                BillToAddress = billToAddress,
                CreditCard = parameter.CreditCard,
                UserEmail = userProfile.Email
            };
            var storeResult = paymentGateway.StorePaymentProfile(storeParameter);

            if (!storeResult.Success)
            {
                return this.CreateErrorServiceResult<AddPaymentProfileResult>(
                    SubCode.AddPaymentProfileFailure, string.Join(Environment.NewLine, storeResult.ResponseMessages));
            }

            // Written back so that later store, pay and remove calls use the same gateway customer
            // profile for this user.
            userProfile.SetProperty(StoredCustomerProfileIdKey, storeResult.CustomerProfileId);

            var getParameter = new GetStoredPaymentProfileParameter
            {
                CustomerNumber = customer.CustomerNumber,
                CustomerProfileId = storeResult.CustomerProfileId,
                PaymentProfileId = storeResult.PaymentProfileId
            };
            // Reads the stored profile back to get the gateway's own masked number and expiration.
            // If this read fails, the card stays stored at the gateway, no local row is added, and
            // the method still returns success.
            var getResult = paymentGateway.GetStoredPaymentProfile(getParameter);
            if (getResult.Success)
            {
                var userPaymentProfile = new UserPaymentProfile
                {
                    CardIdentifier = getResult.PaymentProfile.PaymentProfileId,
                    CardType = parameter.CreditCard.CardType,
                    CardHolderName = parameter.CreditCard.CardHolderName,
                    MaskedCardNumber = getResult.PaymentProfile.MaskedCardNumber,
                    ExpirationDate = getResult.PaymentProfile.Expiration,
                    Address1 = billToAddress.Address1,
                    Address2 = billToAddress.Address2,
                    City = billToAddress.City,
                    State = billToAddress.State,
                    Country = billToAddress.Country,
                    PostalCode = billToAddress.PostalCode,
                    TokenScheme = this.paymentSettings.TokenExTokenScheme
                };
                this.AddUserPaymentProfile(userProfile, userPaymentProfile);
            }

            return new AddPaymentProfileResult();
        }

        /// <summary>
        /// Removes a stored card at the gateway and then deletes the matching local row.
        /// </summary>
        [Transaction]
        public RemovePaymentProfileResult RemovePaymentProfile(RemovePaymentProfileParameter parameter)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            UserProfile userProfile = null;
            // An explicit UserProfileId lets the call act on a user other than the signed-in one.
            // Otherwise the site context's user is used, and with neither the call is Forbidden.
            if (parameter.UserProfileId.HasValue)
            {
                userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId.Value);
            }
            else if (SiteContext.Current.UserProfileDto != null)
            {
                userProfile = unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);
            }

            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<RemovePaymentProfileResult>(SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            var billToResult = this.GetBillTo(parameter.BillToId);
            if (billToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<RemovePaymentProfileResult>(billToResult.SubCode, billToResult.Message);
            }

            // The gateway is always asked to remove the profile, even in iframe modes where
            // AddPaymentProfile never called it.
            var paymentGateway = this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);
            var removeParameter = new RemoveStoredPaymentProfileParameter
            {
                CustomerProfileId = userProfile.GetProperty(StoredCustomerProfileIdKey, string.Empty),
                PaymentProfileId = parameter.PaymentProfileId,
                CustomerNumber = billToResult.BillTo?.CustomerNumber
            };
            var removeResult = paymentGateway.RemoveStoredPaymentProfile(removeParameter);

            if (removeResult.Success)
            {
                // Remove the payment profile for the user.
                var userPaymentProfile = userProfile.UserPaymentProfiles.FirstOrDefault(u => u.CardIdentifier.Equals(parameter.PaymentProfileId));
                if (userPaymentProfile != null)
                {
                    var result = this.RemoveUserPaymentProfile(userProfile, userPaymentProfile);
                    if (result.ResultCode != ResultCode.Success)
                    {
                        return result;
                    }
                }
            }
            else
            {
                // A gateway refusal is returned as an error carrying the gateway's ResponseCode
                // and ServiceId, and the local row is kept.
                var result = this.CreateErrorServiceResult<RemovePaymentProfileResult>(
                    SubCode.AddPaymentProfileFailure, string.Join(Environment.NewLine, removeResult.ResponseMessages));
                result.ResponseCode = removeResult.ResponseCode;
                result.ServiceId = removeResult.ServiceId;
                return result;
            }

            // Success also passes the gateway's ServiceId and ResponseCode back to the caller.
            return new RemovePaymentProfileResult { ServiceId = removeResult.ServiceId, ResponseCode = removeResult.ResponseCode };
        }
        
        /// <summary>
        /// The 3-D Secure helpers pass null overrides, so they always use the site's configured
        /// gateway.
        /// </summary>
        public HttpResponseMessage HandleThreeDSNotification(JObject parameter) =>
            this.GetPaymentGateway(null).HandleThreeDSNotification(parameter);

        public async Task<JObject> ThreeDSChallengeResponseAsync(JObject parameter) =>
            await this.GetPaymentGateway(null).ThreeDSChallengeResponseAsync(parameter);

        public Task HandleThreeDSCallbackAsync(string body) =>
            this.GetPaymentGateway(null).HandleThreeDSCallbackAsync(body);

        /// <summary>
        /// Adds the profile to the user's collection unless an equivalent card is already there.
        /// </summary>
        private void AddUserPaymentProfile(UserProfile userProfile, UserPaymentProfile userPaymentProfile)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // Reloads the user with UserPaymentProfiles included so the duplicate check below sees
            // persisted rows as well as in-memory ones. An unsaved user (Guid.Empty id) skips the
            // query.
            var existingUserProfile = userProfile.Id == Guid.Empty ? null : unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Include(x => x.UserPaymentProfiles).FirstOrDefault(x => x.Id == userProfile.Id);
            if (existingUserProfile == null)
            {
                // When no stored user is found, the passed object is used, and its Id is forced to
                // Guid.Empty. This makes the insert below skip it.
                existingUserProfile = userProfile;
                existingUserProfile.Id = Guid.Empty;
            }

            // A card counts as a duplicate when the row has the same Id, or the same card type and
            // masked number (ignoring case) plus either the same identifier or the same
            // expiration. For example, two Visa "***-1111" cards expiring "03/27" match even if
            // their identifiers differ.
            if (existingUserProfile.UserPaymentProfiles.Any(
                o =>
                    o.Id == userPaymentProfile.Id ||
                    (o.CardType.EqualsIgnoreCase(userPaymentProfile.CardType) && o.MaskedCardNumber.EqualsIgnoreCase(userPaymentProfile.MaskedCardNumber) &&
                     (o.CardIdentifier.EqualsIgnoreCase(userPaymentProfile.CardIdentifier) ||
                      o.ExpirationDate == userPaymentProfile.ExpirationDate))))
            {
                return;
            }

            userPaymentProfile.UserProfile = existingUserProfile;
            existingUserProfile.UserPaymentProfiles.Add(userPaymentProfile);
            // The row is inserted only when its owner already exists. For an unsaved owner it is
            // only added to the owner's collection.
            if (existingUserProfile.Id != Guid.Empty)
            {
                unitOfWork.GetRepository<UserPaymentProfile>().Insert(userPaymentProfile);
            }
        }

        /// <summary>
        /// Deletes the local row for a stored card; the gateway has already removed it.
        /// </summary>
        private RemovePaymentProfileResult RemoveUserPaymentProfile(UserProfile userProfile, UserPaymentProfile value)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // Reloads the user with its profiles so the row deleted below is the tracked instance
            // from this unit of work, not the caller's copy.
            var existingUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Include(x => x.UserPaymentProfiles).FirstOrDefault(x => x.Id == userProfile.Id);
            if (existingUserProfile == null)
            {
                return this.CreateErrorServiceResult<RemovePaymentProfileResult>(SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
            }

            // A row that is no longer present counts as already removed, and success is returned
            // without deleting anything.
            if (existingUserProfile.UserPaymentProfiles.All(x => x.Id != value.Id))
            {
                return new RemovePaymentProfileResult();
            }

            unitOfWork.GetRepository<UserPaymentProfile>().Delete(existingUserProfile.UserPaymentProfiles.First(x => x.Id == value.Id));
            return new RemovePaymentProfileResult();
        }

        /// <summary>
        /// Builds the address sent to the gateway. Name, company, email and phone always come from
        /// the customer. The street address comes from the card only when a card is passed and it
        /// is not flagged UseBillingAddress. Ship-to calls pass no card, so they always get the
        /// customer's address.
        /// </summary>
        internal static CreditCardAddressDto CreateCreditCardAddress(Customer customer, CreditCardDto creditCard = null)
        {
            var result = new CreditCardAddressDto
            {
                Company = customer.CompanyName,
                FirstName = customer.FirstName,
                MiddleName = customer.MiddleName,
                LastName = customer.LastName,
                Email = customer.Email,
                Phone = customer.Phone
            };

            if (creditCard != null && !creditCard.UseBillingAddress)
            {
                result.Address1 = creditCard.Address1;
                // Cards carry only one address line, so Address2 is blanked rather than taken from
                // the customer.
                result.Address2 = string.Empty;
                result.City = creditCard.City;
                result.State = creditCard.StateAbbreviation;
                result.PostalCode = creditCard.PostalCode;
                result.Country = creditCard.CountryAbbreviation;
            }
            else
            {
                result.Address1 = customer.Address1;
                result.Address2 = customer.Address2;
                result.City = customer.City;
                // A customer with no State or Country entity gets empty abbreviations instead of
                // null.
                result.State = customer.State?.Abbreviation ?? string.Empty;
                result.PostalCode = customer.PostalCode;
                result.Country = customer.Country?.Abbreviation ?? string.Empty;
            }

            return result;
        }


        /// <summary>
        /// Chooses the gateway. A null dictionary, an empty one, or one without PaymentGatewayName
        /// gives the site's paymentSettings.Gateway. For example, an override of
        /// {PaymentGatewayName: "X"} asks the factory for "X" regardless of site settings.
        /// </summary>
        private IPaymentGateway GetPaymentGateway(IDictionary<string, string> settingValues)
        {
            IPaymentGateway paymentGateway;

            if (settingValues.IsNullOrEmpty() || !settingValues.ContainsKey(PaymentGatewayNameKey))
            {
                paymentGateway = this.paymentGatewayFactory.GetPaymentGateway(this.paymentSettings.Gateway);
            }
            else
            {
                settingValues.TryGetValue(PaymentGatewayNameKey, out var paymentGatewayName);
                paymentGateway = this.paymentGatewayFactory.GetPaymentGateway(paymentGatewayName);
            }

            return paymentGateway;
        }

        /// <summary>
        /// eChecks always use the ECheckGateway setting; override dictionaries play no part here.
        /// </summary>
        private IECheckPaymentGateway GetECheckPaymentGateway()
        {
            var paymentGatewayName = this.paymentSettings.ECheckGateway;

            return this.eCheckPaymentGatewayFactory.GetPaymentGateway(paymentGatewayName);
        }

        /// <summary>
        /// Handles Authorization, AuthorizationAndCapture and ECheck. It resolves bill-to and
        /// ship-to, expands a saved profile into card data, records the transaction row, submits
        /// it, and on success may tokenize the card for reuse. The parameter object is changed in
        /// place: its CreditCard and PaymentProfileId may be replaced or cleared.
        /// </summary>
        internal AddPaymentTransactionResult SubmitNewTransaction(AddPaymentTransactionParameter parameter)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            Customer billTo;
            Customer shipTo;

            if (parameter.IsAdmin)
            {
                // Admin payments always bill to the customer's address on file, whatever card
                // address was entered.
                parameter.CreditCard.UseBillingAddress = true;

                var customerRepository = unitOfWork.GetRepository<Customer>();
                // Admins must name both customers explicitly. They are loaded straight from the
                // repository, without the customer-service checks used for shoppers.
                if (parameter.BillToId == null)
                {
                    return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.NotFound, "BillToId is empty");
                }

                if (parameter.ShipToId == null)
                {
                    return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.NotFound, "ShipToId is empty");
                }

                billTo = customerRepository.Get(parameter.BillToId.Value);
                shipTo = customerRepository.Get(parameter.ShipToId.Value);
            }
            else
            {
                // Shopper path. Missing ids fall back to the site context's bill-to and ship-to,
                // and explicit ids go through the customer service, whose errors are passed on
                // unchanged.
                var billToResult = this.GetBillTo(parameter.BillToId);
                if (billToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<AddPaymentTransactionResult>(billToResult.SubCode, billToResult.Message);
                }

                billTo = billToResult.BillTo;

                var shipToResult = this.GetShipTo(parameter.BillToId, parameter.ShipToId);
                if (shipToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<AddPaymentTransactionResult>(shipToResult.SubCode, shipToResult.Message);
                }

                shipTo = shipToResult.ShipTo;
            }

            // Worked out before the saved-profile branch, which may clear PaymentProfileId. The
            // CVV bypass therefore reflects whether the caller chose a saved card.
            var bypassCvv = this.paymentSettings.BypassCvvForSavedCards && parameter.PaymentProfileId.IsNotBlank();

            // Paying with a saved card in any iframe mode: the card is rebuilt from the stored
            // row. The lookup is limited to the signed-in user's profiles, so a profile id
            // belonging to another user finds nothing.
            if (!parameter.PaymentProfileId.IsBlank() && this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Disabled)
            {
                var userPaymentProfile = unitOfWork.GetRepository<UserPaymentProfile>().GetTable().FirstOrDefault(
                    o => o.UserProfileId == SiteContext.Current.UserProfileDto.Id && o.CardIdentifier == parameter.PaymentProfileId);

                // Only the browser info and security code entered for this payment are kept from
                // the caller's card. Everything else comes from the stored row.
                var browserInfo = parameter.CreditCard?.BrowserInfo ?? String.Empty;
                var securityCode = parameter.CreditCard?.SecurityCode ?? String.Empty;

                parameter.CreditCard = new CreditCardDto
                {
                    Address1 = userPaymentProfile.Address1,
                    CardNumber = userPaymentProfile.CardIdentifier,
                    CardType = userPaymentProfile.CardType,
                    CardHolderName = userPaymentProfile.CardHolderName,
                    ExpirationMonth = Convert.ToInt32(userPaymentProfile.ExpirationDate.Split('/')[0]),
                    ExpirationYear = this.GetFourDigitExpirationYear(userPaymentProfile.ExpirationDate.Split('/')[1]),
                    City = userPaymentProfile.City,
                    Country = userPaymentProfile.Country,
                    CountryAbbreviation = userPaymentProfile.Country,
                    State = userPaymentProfile.State,
                    StateAbbreviation = userPaymentProfile.State,
                    PostalCode = userPaymentProfile.PostalCode,
                    MaskedCardNumber = userPaymentProfile.MaskedCardNumber,
                    BrowserInfo = browserInfo,
                    SecurityCode = securityCode
                };

                // Alternative and PayPal modes keep the profile id and send the stored
                // AccountIdentifier as PayerId. All other modes clear PaymentProfileId, so the
                // stored identifier travels only as the card number and no CustomerProfileId is
                // loaded below.
                switch (this.paymentSettings.UsePaymentSettingsIFrame)
                {
                    case PaymentGatewayIFrameType.Alternative:
                    case PaymentGatewayIFrameType.PayPal:
                        parameter.PayerId = userPaymentProfile.AccountIdentifier;
                        break;
                    default:
                        parameter.PaymentProfileId = null;
                        break;
                }
            }
            
            // Fills a missing card type by matching the number against known patterns. Identifiers
            // that are not plain card numbers match nothing and leave the type null.
            if (parameter.CreditCard != null && parameter.CreditCard.CardType.IsBlank())
            {
                parameter.CreditCard.CardType = this.GetCardTypeByNumber(parameter.CreditCard.CardNumber);
            }

            // The bill-to address follows the card's UseBillingAddress flag. The ship-to address
            // is always the ship-to customer's own address.
            var submitTransactionParameter = new SubmitTransactionParameter
            {
                TransactionType = parameter.TransactionType,
                CustomerNumber = billTo.CustomerNumber,
                ErpNumber = billTo.ErpNumber,
                ReferenceNumber = parameter.ReferenceNumber,
                CurrencyCode = parameter.CurrencyCode,
                BillToAddress = CreateCreditCardAddress(billTo, parameter.CreditCard),
                ShipToAddress = CreateCreditCardAddress(shipTo),
                PaymentProfileId = parameter.PaymentProfileId,
                CreditCard = parameter.CreditCard,
                ECheck = parameter.ECheck,
                Amount = parameter.Amount,
                WebsiteId = parameter.WebsiteId,
                ProfileName = parameter.ProfileName,
                OverridePaymentGatewaySettings = parameter.OverridePaymentGatewaySettings,
                BypassCvv = bypassCvv,
                CustomerOrderId = parameter.CustomerOrderId,
                ThreeDs = parameter.ThreeDs,
                PayerId = parameter.PayerId,
                StorePaymentProfile = parameter.StorePaymentProfile,
                Fingerprint = parameter.Fingerprint,
                IpAddress = parameter.IpAddress,
                CustomerPO = parameter.CustomerPO,
                CartStatus = parameter.CartStatus
            };

            // The gateway customer profile id is sent only when a saved-profile id is still set
            // after the branch above.
            if (!parameter.PaymentProfileId.IsBlank())
            {
                var userProfile = unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);
                submitTransactionParameter.CustomerProfileId = userProfile.GetProperty(StoredCustomerProfileIdKey, string.Empty);
            }

            // Record the transaction
            var creditCardTransaction = this.CreateCreditCardTransaction(submitTransactionParameter);
            // The row is created before submission so its Id can travel to the gateway with the
            // request.
            submitTransactionParameter.CreditCardTransactionId = creditCardTransaction.Id;

            var submitTransactionResult = this.SubmitTransaction(submitTransactionParameter);
            if (!submitTransactionResult.Success)
            {
                // On failure the whole database transaction is rolled back and tracked entities
                // are cleared, discarding the pending row and any other changes made in this
                // request. A fresh transaction is then opened so the failure can still be
                // recorded. ResetContext drops the site context and cart cache that referred to
                // the cleared entities.
                unitOfWork.RollbackTransaction();
                unitOfWork.Clear(true);
                unitOfWork.BeginTransaction();
                
                this.ResetContext();

                // Admins get the transaction row's RespText. Shoppers get a generic message that
                // tells a connection failure apart from a rejection.
                var error = parameter.IsAdmin
                    ? creditCardTransaction.RespText
                    : submitTransactionResult.IsConnectionError
                        ? MessageProvider.Current.CreditCardInfo_GatewayDown
                        : MessageProvider.Current.CreditCardInfo_RejectedTransaction;
                    
                // IPNResponsePending means the payment outcome will arrive later by notification.
                // Every other failure writes the failed row and returns an error.
                if (submitTransactionResult.SubCode != SubCode.IPNResponsePending)
                {
                    // Currency is fetched again because the clear above detached the entity
                    // assigned when the row was created.
                    creditCardTransaction.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(submitTransactionParameter.CurrencyCode);
                    this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult);
                    if (submitTransactionResult.IsConnectionError)
                    {
                        // After a connection error the gateway's outcome is unknown, so a reversal
                        // is attempted for gateways that support it.
                        this.SubmitReversalTransaction(submitTransactionParameter, submitTransactionResult);
                    }

                    return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.AddPaymentTransactionFailure, error);
                }

                // Pending path: the order given by CustomerOrderId, or else the current cart, is
                // marked PendingPaymentValidation. No transaction row is written, and the message
                // is "pending" followed by JSON holding ResponseToken, CartId and Error for the
                // caller to parse.
                var customerOrder = unitOfWork.GetRepository<CustomerOrder>().Get(parameter.CustomerOrderId ??
                                                                                  this.cartOrderProviderFactory.GetCartOrderProvider().GetCartOrder().Id);
                customerOrder.Status = "PendingPaymentValidation";
                customerOrder.OrderNumber = parameter.ReferenceNumber;
                customerOrder.CustomerPO = parameter.CustomerPO;
                return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.IPNResponsePending, "pending" + Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    ResponseToken = submitTransactionResult.ResponseToken, 
                    CartId = customerOrder.Id, 
                    Error = error
                }));
            }

            // Uses the same gateway choice as SubmitTransaction, so a PayPal card type is
            // tokenized by the PaypalExpress gateway.
            var paymentGateway = parameter.CreditCard?.CardType == "PayPal" 
                ? this.paymentGatewayFactory.GetPaymentGateway("PaypalExpress")
                : this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);
            // After a successful card payment on a gateway that can store profiles, a reusable
            // token is requested. Its outcome never changes the payment result.
            if (submitTransactionParameter.TransactionType != TransactionType.ECheck && paymentGateway.SupportsStoredPaymentProfiles)
            {
                this.AssignPaymentGatewayToken(submitTransactionParameter, paymentGateway, submitTransactionResult);
            }

            // This update inserts the row and copies the token fields that
            // AssignPaymentGatewayToken may have set.
            return new AddPaymentTransactionResult
            {
                CreditCardTransaction = this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult)
            };
        }

        /// <summary>
        /// Turns a two-digit year into a four-digit one: "27" gives 2027, while "2027" (anything
        /// 100 or more) is returned as is. Text that is not numeric makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        internal int GetFourDigitExpirationYear(string expirationYear)
        {
            var year = Convert.ToInt32(expirationYear);

            if (year >= 100)
            {
                return year;
            }

            return 2000 + year;
        }

        /// <summary>
        /// Asks the gateway to store the just-paid card, sending the transaction's ResponseToken as
        /// InitTransactionToken. On success the returned ids are copied onto the transaction
        /// result, and UpdateCreditCardTransaction then writes them to Token2, GatewayProfileId and
        /// BankCode.
        /// </summary>
        private void AssignPaymentGatewayToken(SubmitTransactionParameter parameter, IPaymentGateway paymentGateway, SubmitTransactionResult submitTransactionResult)
        {
            // get payment gateway token used for store credit cards
            try
            {
                var createStorePaymentProfileParameter = new StorePaymentProfileParameter
                {
                    CustomerProfileId = parameter.CustomerProfileId,
                    CustomerNumber = parameter.CustomerNumber,
                    CurrencyCode = parameter.CurrencyCode,
                    BillToAddress = parameter.BillToAddress,
                    CreditCard = parameter.CreditCard,
                    UserEmail = SiteContext.Current.UserProfileDto?.Email,
                    InitTransactionToken = submitTransactionResult.ResponseToken
                };

                var createStorePaymentProfileResult = paymentGateway.StorePaymentProfile(createStorePaymentProfileParameter);
                if (createStorePaymentProfileResult.Success)
                {
                    submitTransactionResult.GatewayToken = createStorePaymentProfileResult.PaymentProfileId;
                    submitTransactionResult.GatewayProfileId = createStorePaymentProfileResult.CustomerProfileId;
                    submitTransactionResult.MaskedCardNumber = createStorePaymentProfileResult.MaskedCardNumber;
                }

                // Response messages are logged as warnings even when the store succeeded.
                if (createStorePaymentProfileResult.ResponseMessages?.Count > 0)
                {
                    LogHelper.For(this).Warn($"{paymentGateway.GetType().Name} token result exception: {string.Join(Environment.NewLine, createStorePaymentProfileResult.ResponseMessages)}");
                }
            }
            catch (Exception exception)
            {
                // Every exception is swallowed and logged, so a tokenization problem never fails a
                // payment that has already gone through.
                LogHelper.For(this).Warn($"{paymentGateway.GetType().Name} token service exception: {exception}");
            }
        }

        /// <summary>
        /// Handles types that act on an earlier transaction, such as capture or void. A bill-to id
        /// and the original request number are both required, and the customer is loaded directly
        /// by id.
        /// </summary>
        private AddPaymentTransactionResult SubmitReferenceTransaction(AddPaymentTransactionParameter parameter)
        {
            if (parameter.BillToId == null)
            {
                return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.AddPaymentTransactionFailure, "BillToId is empty");
            }

            if (parameter.OriginalRequestNumber.IsBlank())
            {
                return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.AddPaymentTransactionFailure, "Original Request Number is required");
            }

            var billTo = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<Customer>().Get(parameter.BillToId.Value);

            // The card's address is used only when at least one of Address1, City, country or
            // state is filled in; otherwise the customer's address is used. Inside
            // CreateCreditCardAddress, the card's UseBillingAddress flag still has the final say.
            var hasAddress = parameter.CreditCard?.Address1.IsNotBlank() == true
                             || parameter.CreditCard?.City.IsNotBlank() == true
                             || parameter.CreditCard?.CountryAbbreviation.IsNotBlank() == true
                             || parameter.CreditCard?.StateAbbreviation.IsNotBlank() == true;
            var submitTransactionParameter = new SubmitTransactionParameter
            {
                TransactionType = parameter.TransactionType,
                ReferenceNumber = parameter.ReferenceNumber,
                ErpNumber = billTo.ErpNumber,
                CustomerNumber = billTo.CustomerNumber,
                OriginalRequestNumber = parameter.OriginalRequestNumber,
                OriginalRequestToken = parameter.OriginalRequestToken,
                CurrencyCode = parameter.CurrencyCode,
                BillToAddress = CreateCreditCardAddress(billTo, hasAddress ? parameter.CreditCard : null),
                Amount = parameter.Amount,
                WebsiteId = parameter.WebsiteId,
                ProfileName = parameter.ProfileName,
                CreditCard = parameter.CreditCard,
                OverridePaymentGatewaySettings = parameter.OverridePaymentGatewaySettings,
                StorePaymentProfile = parameter.StorePaymentProfile,
                CustomerPO = parameter.CustomerPO
            };

            // Record the transaction
            var creditCardTransaction = this.CreateCreditCardTransaction(submitTransactionParameter);
            submitTransactionParameter.CreditCardTransactionId = creditCardTransaction.Id;

            var submitTransactionResult = this.SubmitTransaction(submitTransactionParameter);
            // Unlike new transactions, a failed reference transaction is recorded without rolling
            // back. A connection error triggers one resend, and its result replaces this one.
            if (!submitTransactionResult.Success)
            {
                this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult);

                if (submitTransactionResult.IsConnectionError)
                {
                    return this.ResendTransaction(submitTransactionParameter);
                }

                return this.CreateErrorServiceResult<AddPaymentTransactionResult>(
                    SubCode.AddPaymentTransactionFailure, string.Join(Environment.NewLine, submitTransactionResult.ResponseMessages));
            }

            return new AddPaymentTransactionResult
            {
                CreditCardTransaction = this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult)
            };
        }

        /// <summary>
        /// A null id returns the site context's bill-to wrapped in a result, without any
        /// customer-service check.
        /// </summary>
        private GetBillToResult GetBillTo(Guid? billToId)
        {
            if (billToId != null)
            {
                return this.customerService.GetBillTo(new GetBillToParameter { BillToId = billToId });
            }

            return new GetBillToResult { BillTo = SiteContext.Current.BillTo };
        }

        /// <summary>
        /// A null ship-to id returns the site context's ship-to. An explicit id is checked against
        /// the given bill-to by the customer service.
        /// </summary>
        private GetShipToResult GetShipTo(Guid? billToId, Guid? shipToId)
        {
            if (shipToId != null)
            {
                return this.customerService.GetShipTo(new GetShipToParameter { BillToId = billToId, ShipToId = shipToId });
            }

            return new GetShipToResult { ShipTo = SiteContext.Current.ShipTo };
        }

        /// <summary>
        /// Fills a new CreditCardTransaction from the request. The row is inserted later, by
        /// UpdateCreditCardTransaction.
        /// </summary>
        internal CreditCardTransaction CreateCreditCardTransaction(SubmitTransactionParameter submitTransactionParameter)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var transaction = unitOfWork.GetRepository<CreditCardTransaction>().Create();

            // Stores a one-letter code for the transaction type. Any type not listed, including
            // credits, falls to "C".
            transaction.TransactionType = submitTransactionParameter.TransactionType switch
            {
                TransactionType.Authorization => "A",
                TransactionType.AuthorizationAndCapture => "S",
                TransactionType.PriorAuthorizationCapture => "D",    // AAFES
                TransactionType.Void => "V",
                TransactionType.Reversal => "R",
                TransactionType.ECheck => "E",
                _ => "C"
            };

            transaction.TransactionDate = DateTimeProvider.Current.Now;
            transaction.Amount = submitTransactionParameter.Amount;
            transaction.CustomerNumber = submitTransactionParameter.CustomerNumber;
            transaction.OrderNumber = submitTransactionParameter.ReferenceNumber;
            transaction.Name = submitTransactionParameter.CreditCard?.CardHolderName ?? string.Empty;
            // AVS data is the bill-to address joined with " | ", and the postal code is kept in
            // its own field.
            transaction.AvsAddr = this.GetAvsAddr(submitTransactionParameter);
            transaction.AvsZip = submitTransactionParameter.BillToAddress?.PostalCode ?? string.Empty;
            transaction.CardType = submitTransactionParameter.CreditCard?.CardType ?? string.Empty;
            transaction.CustomerOrderId = submitTransactionParameter.CustomerOrderId;

            var cardNumber = submitTransactionParameter.CreditCard?.CardNumber ?? string.Empty;
            // eChecks and PayPal card types carry no card number or expiration on the row.
            if (submitTransactionParameter.TransactionType != TransactionType.ECheck && transaction.CardType != "PayPal")
            {
                if (this.paymentSettings?.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.PayPal)
                {
                    // PayPal iframe mode keeps 4 characters starting at index 6 of the identifier,
                    // padded to 16 with 'X'. An identifier shorter than 10 characters makes
                    // Substring throw.
                    transaction.CreditCardNumber = cardNumber.Substring(6, 4).PadLeft(16, 'X');
                }
                else
                {
                    var maskedCardNumber = submitTransactionParameter.CreditCard?.MaskedCardNumber;
                    if (maskedCardNumber.IsNotBlank())
                    {
                        // Keeps the last four characters of the masked number. For example,
                        // "***-1111" becomes "XXXXXXXXXXXX1111".
                        transaction.CreditCardNumber = maskedCardNumber?.Substring(maskedCardNumber.Length - 4).PadLeft(16, 'X');
                    }
                    else
                    {
                        // Masks a raw number down to its last four, keeping the original length:
                        // "4111111111111111" becomes "XXXXXXXXXXXX1111". Numbers of four
                        // characters or fewer are stored unchanged.
                        transaction.CreditCardNumber = cardNumber.Length > 4
                            ? cardNumber.Substring(cardNumber.Length - 4).PadLeft(cardNumber.Length, 'X')
                            : cardNumber;
                    }
                }

                // Stored as MM/YYYY, for example "03/2027". Saved profiles use MM/YY instead.
                transaction.ExpirationDate = (submitTransactionParameter.CreditCard?.ExpirationMonth.ToString("00") ?? string.Empty) + "/" +
                                             (submitTransactionParameter.CreditCard?.ExpirationYear.ToString() ?? string.Empty);
            }

            transaction.OrigId = submitTransactionParameter.OriginalRequestNumber;

            // The name of the explicitly requested website takes precedence. Otherwise the current
            // site context's website name is used.
            string websiteName = null;
            if (submitTransactionParameter.WebsiteId != null)
            {
                websiteName = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().FirstOrDefault(o => o.Id == submitTransactionParameter.WebsiteId.Value)?.Name;
            }

            transaction.Site = websiteName ?? SiteContext.Current.WebsiteDto.Name;
            transaction.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(submitTransactionParameter.CurrencyCode);

            return transaction;
        }

        /// <summary>
        /// Records the gateway outcome on the row and inserts it. For a successful reference
        /// transaction, it also updates the original row and copies its card details.
        /// </summary>
        private CreditCardTransaction UpdateCreditCardTransaction(
            CreditCardTransaction creditCardTransaction, SubmitTransactionParameter submitTransactionParameter, SubmitTransactionResult submitTransactionResult)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            // Result is "0" on success and "1" on failure. AuthCode and RequestId both take
            // ResponseNumber, and later reference transactions find this row by that RequestId.
            creditCardTransaction.Result = submitTransactionResult.Success ? "0" : "1";
            creditCardTransaction.AuthCode = submitTransactionResult.ResponseNumber ?? string.Empty;
            creditCardTransaction.RequestId = submitTransactionResult.ResponseNumber ?? string.Empty;
            creditCardTransaction.PNRef = submitTransactionResult.ResponseToken ?? string.Empty;
            // Token1 prefers the PCI token and falls back to the response token. BankCode holds
            // the masked card number returned by tokenization.
            creditCardTransaction.Token1 = submitTransactionResult.PciToken ?? submitTransactionResult.ResponseToken ?? string.Empty;
            creditCardTransaction.Token2 = submitTransactionResult.GatewayToken ?? string.Empty;
            creditCardTransaction.BankCode = submitTransactionResult.MaskedCardNumber ?? string.Empty;
            creditCardTransaction.GatewayProfileId = submitTransactionResult.GatewayProfileId ?? string.Empty;
            // Status is Error on failure, Open for a successful Authorization awaiting capture,
            // and Submitted for every other success.
            creditCardTransaction.Status = !submitTransactionResult.Success
                ? "Error"
                : submitTransactionParameter.TransactionType == TransactionType.Authorization
                    ? "Open"
                    : "Submitted";

            unitOfWork.GetRepository<CreditCardTransaction>().Insert(creditCardTransaction);

            // The gateway's messages become RespText, joined by new lines.
            if (!submitTransactionResult.Success)
            {
                creditCardTransaction.RespText = string.Join(Environment.NewLine, submitTransactionResult.ResponseMessages);

                return creditCardTransaction;
            }

            // New transactions have no original request and stop here.
            if (submitTransactionParameter.OriginalRequestNumber.IsBlank())
            {
                return creditCardTransaction;
            }

            // Finds the original by RequestId, which holds that transaction's ResponseNumber. If
            // none is found, the new row is kept without the copied card details.
            var originCreditCardTransaction =
                unitOfWork.GetRepository<CreditCardTransaction>().GetTable().FirstOrDefault(c => c.RequestId.Equals(submitTransactionParameter.OriginalRequestNumber));

            if (originCreditCardTransaction == null)
            {
                return creditCardTransaction;
            }
            
            // A capture marks the original Captured and a void marks it Voided; other reference
            // types leave its status alone.
            switch (submitTransactionParameter.TransactionType)
            {
                case TransactionType.PriorAuthorizationCapture:     // AAFES
                    originCreditCardTransaction.Status = "Captured";
                    break;
                case TransactionType.Void:
                    originCreditCardTransaction.Status = "Voided";
                    break;
            }

            originCreditCardTransaction.Status = submitTransactionParameter.TransactionType == TransactionType.PriorAuthorizationCapture
                ? "Captured"
                : originCreditCardTransaction.Status;
            // Reference requests may carry no card, so the card number, expiration and type are
            // taken from the original row.
            creditCardTransaction.CreditCardNumber = originCreditCardTransaction.CreditCardNumber;
            creditCardTransaction.ExpirationDate = originCreditCardTransaction.ExpirationDate;
            creditCardTransaction.CardType = originCreditCardTransaction.CardType;

            return creditCardTransaction;
        }

        /// <summary>
        /// For example, "1 Main St |  | Springfield | IL | US" when Address2 is empty.
        /// </summary>
        private string GetAvsAddr(SubmitTransactionParameter submitTransactionParameter)
        {
            return submitTransactionParameter.BillToAddress != null
                ? $"{submitTransactionParameter.BillToAddress.Address1} | {submitTransactionParameter.BillToAddress.Address2} | {submitTransactionParameter.BillToAddress.City} | {submitTransactionParameter.BillToAddress.State} | {submitTransactionParameter.BillToAddress.Country}"
                : string.Empty;
        }

        /// <summary>
        /// Clears the per-request site context and the cart cache after a rollback, so later reads
        /// load fresh data.
        /// </summary>
        private void ResetContext()
        {
            try
            {
                // An ArgumentNullException from clearing the context is ignored, and the cart
                // cache is cleared either way.
                SiteContext.SetSiteContext(null);
            }
            catch (ArgumentNullException)
            {
            }

            this.cartOrderProviderFactory.GetCartOrderProvider().ClearCache();
        }

        /// <summary>
        /// Builds an error result of any result type with the given SubCode. A message is added
        /// only when one is supplied.
        /// </summary>
        private T CreateErrorServiceResult<T>(SubCode subCode, string message = null)
            where T : ResultBase, new()
        {
            var result = new T { ResultCode = ResultCode.Error, SubCode = subCode };
            if (message != null)
            {
                result.Messages.Add(new ResultMessage { Message = message });
            }

            return result;
        }

        /// <summary>
        /// Retries a reference transaction once after a connection error, marked
        /// IsResentTransaction and carrying only the reference fields. It records its own row, and
        /// the final update uses the original parameter, so status and original-row handling follow
        /// the first request's type.
        /// </summary>
        private AddPaymentTransactionResult ResendTransaction(SubmitTransactionParameter submitTransactionParameter)
        {
            // retry sending to gateway
            var requestTransactionParameter = new SubmitTransactionParameter
            {
                TransactionType = submitTransactionParameter.TransactionType,
                ReferenceNumber = submitTransactionParameter.ReferenceNumber,
                OriginalRequestNumber = submitTransactionParameter.OriginalRequestNumber,
                OriginalRequestToken = submitTransactionParameter.OriginalRequestToken,
                Amount = submitTransactionParameter.Amount,
                WebsiteId = submitTransactionParameter.WebsiteId,
                IsResentTransaction = true,
                ProfileName = submitTransactionParameter.ProfileName
            };
            var newCreditCardTransaction = this.CreateCreditCardTransaction(requestTransactionParameter);
            var requestTransactionResult = this.SubmitTransaction(requestTransactionParameter);
            this.UpdateCreditCardTransaction(newCreditCardTransaction, requestTransactionParameter, requestTransactionResult);

            if (!requestTransactionResult.Success)
            {
                return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.AddPaymentTransactionFailure, string.Join(Environment.NewLine, requestTransactionResult.ResponseMessages));
            }

            return new AddPaymentTransactionResult
            {
                CreditCardTransaction = this.UpdateCreditCardTransaction(newCreditCardTransaction, submitTransactionParameter, requestTransactionResult)
            };
        }

        /// <summary>
        /// Sends a best-effort reversal that points at the failed request's ResponseToken. It
        /// records its own row, and its result is ignored.
        /// </summary>
        private void SubmitReversalTransaction(SubmitTransactionParameter submitTransactionParameter, SubmitTransactionResult submitTransactionResult)
        {
            // Skipped for eChecks and for gateways that do not support reversals.
            if (!this.GetPaymentGateway(submitTransactionParameter.OverridePaymentGatewaySettings).SupportsReversalTransaction ||
                submitTransactionParameter.TransactionType == TransactionType.ECheck)
            {
                return;
            }

            var reversalSubmitTransactionParameter = new SubmitTransactionParameter
            {
                TransactionType = TransactionType.Reversal,
                CustomerNumber = submitTransactionParameter.CustomerNumber,
                ErpNumber = submitTransactionParameter.ErpNumber,
                ReferenceNumber = submitTransactionParameter.ReferenceNumber,
                CurrencyCode = submitTransactionParameter.CurrencyCode,
                BillToAddress = submitTransactionParameter.BillToAddress,
                ShipToAddress = submitTransactionParameter.ShipToAddress,
                PaymentProfileId = submitTransactionParameter.PaymentProfileId,
                CreditCard = submitTransactionParameter.CreditCard,
                Amount = submitTransactionParameter.Amount,
                WebsiteId = submitTransactionParameter.WebsiteId,
                OriginalRequestToken = submitTransactionResult.ResponseToken,
                ProfileName = submitTransactionParameter.ProfileName,
                OverridePaymentGatewaySettings = submitTransactionParameter.OverridePaymentGatewaySettings
            };
            var reversalCreditCardTransaction = this.CreateCreditCardTransaction(reversalSubmitTransactionParameter);
            // Also stamps the response token on the original parameter after the original row was
            // already updated.
            submitTransactionParameter.OriginalRequestToken = submitTransactionResult.ResponseToken;
            var reversalSubmitTransactionResult = this.SubmitTransaction(reversalSubmitTransactionParameter);
            this.UpdateCreditCardTransaction(reversalCreditCardTransaction, reversalSubmitTransactionParameter, reversalSubmitTransactionResult);
        }

        /// <summary>
        /// Routes a request to its gateway: eChecks go to the eCheck gateway, PayPal card types to
        /// PaypalExpress, and everything else through GetPaymentGateway. Exceptions never escape;
        /// they become a failed result.
        /// </summary>
        private SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            try
            {
                if (parameter.TransactionType == TransactionType.ECheck)
                {
                    return this.GetECheckPaymentGateway().SubmitTransaction(parameter);
                }
                
                return (parameter.CreditCard?.CardType == "PayPal" ? this.paymentGatewayFactory.GetPaymentGateway("PaypalExpress") : this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings)).SubmitTransaction(parameter);
            }
            catch (Exception e)
            {
                var exceptionMessage = new StringBuilder(e.Message);
                // The tokenExUtilities helper may add detail from the exception to the message
                // before it is returned.
                this.tokenExUtilities.HandleTokenExHeaderException(e, exceptionMessage);

                return new SubmitTransactionResult
                {
                    Success = false,
                    IsConnectionError = e is TimeoutException || e is TaskCanceledException || e is System.ServiceModel.FaultException,
                    ResponseMessages = new List<string> { exceptionMessage.ToString() }
                };
            }
        }

        /// <summary>
        /// Guesses the brand from a digits-only number and returns null for empty or unmatched
        /// input. The patterns do not overlap, so at most one matches and the order of the checks
        /// does not matter. For example, "4111111111111111" is a 4 followed by 15 digits and
        /// matches Visa, which accepts 13 or 16 digits.
        /// </summary>
        internal string GetCardTypeByNumber(string cardNumber)
        {
            if (cardNumber.IsNullOrEmpty())
            {
                return null;
            }

            var cards = new Dictionary<string, string>
            {
                { "American Express", "^3[47][0-9]{13}$" },
                { "Mastercard", "^5[1-5][0-9]{14}$" },
                { "Visa", "^4[0-9]{12}(?:[0-9]{3})?$" },
                { "DinersClub", "^3(?:0[0-5]|[68][0-9])[0-9]{11}$" },
                { "Discover", "^6(?:011|5[0-9]{2})[0-9]{12}$" },
                { "JCB", "^(?:2131|1800|35\\d{3})\\d{11}$" }
            };

            foreach (var card in cards.Keys)
            {
                if (Regex.IsMatch(cardNumber, cards[card]))
                {
                    return card;
                }
            }

            return null;
        }

        /// <summary>
        /// Gives the last four for the "***-" mask. AAFES mode takes the last four characters.
        /// PayPal mode takes the third '-' separated segment when there is one (for example
        /// "a-b-1111" gives "1111"), and otherwise the last four. All other modes return empty.
        /// </summary>
        private string GetLastFourDigits(string cardIdentifier)
        {
            if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.AAFES)
            {
                return cardIdentifier.Substring(cardIdentifier.Length - 4);
            }

            if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.PayPal)
            {
                if (cardIdentifier.Contains('-'))
                {
                    return cardIdentifier.Split('-')[2];
                }

                return cardIdentifier.Substring(cardIdentifier.Length - 4);
            }

            return string.Empty;
        }

        /// <summary>
        /// Makes sure the order has a real order number before the gateway starts payment
        /// authentication. A missing WebOrderNumber, or one that is a GUID, is replaced.
        /// </summary>
        public AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter)
        {
            if (parameter.WebOrderNumber == null || parameter.WebOrderNumber.IsGuid())
            {
                parameter.WebOrderNumber = this.GetCustomerOrderNumber(parameter.TransactionId, parameter.CartId);
            }
            
            return this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings).AddPaymentAuthentication(parameter);
        }

        public VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(VerifyPaymentAuthenticationCallbackParameter parameter)
        {
            // Passes the callback straight to the gateway chosen from the overrides or the site
            // setting.
            return this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings).VerifyPaymentAuthenticationCallback(parameter);
        }
        
        public GetPaymentDetailsResult GetPaymentDetails(GetPaymentDetailsParameter parameter)
        {
            // Passes the request straight to the gateway chosen from the overrides or the site
            // setting.
            return this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings).GetPaymentDetails(parameter);
        }

        /// <summary>
        /// Loads the order by cartId, or the current cart when no id is given. It saves the
        /// authentication transaction id as a property and swaps a GUID order number for the next
        /// formatted number.
        /// </summary>
        private string GetCustomerOrderNumber(string transactionId, Guid? cartId)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var customerOrderRepository = unitOfWork.GetTypedRepository<ICustomerOrderRepository>();
            var customerOrder = cartId != null
                ? customerOrderRepository.Get(cartId.Value)
                : this.cartOrderProviderFactory.GetCartOrderProvider().GetCartOrder();

            if (transactionId.IsNotBlank())
            {
                customerOrder.SetProperty("PaymentAuthenticationTransactionIdFieldName", transactionId);
            }

            // Only a GUID order number is replaced, so repeated calls keep the number assigned the
            // first time.
            if (customerOrder.OrderNumber.IsGuid())
            {
                customerOrder.OrderNumber =
                    customerOrderRepository.GetNextOrderNumber(this.orderManagementGeneralSettings.OrderNumberPrefix, this.orderManagementGeneralSettings.OrderNumberFormat);
            }
            
            // Saved right away so the assigned number and transaction id persist before the
            // gateway call that uses them.
            unitOfWork.Save();
            
            return customerOrder.OrderNumber;
        }
    }
}
