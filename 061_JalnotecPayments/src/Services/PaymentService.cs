/*
 * Runs card and e-check payments and manages a signed-in user's saved payment profiles by passing
 * requests to payment gateway plugins and recording each attempt as a CreditCardTransaction row.
 * New authorizations, sales and e-checks go through SubmitNewTransaction, which resolves the
 * bill-to and ship-to, may rebuild the card from a saved profile, and writes a transaction record
 * before calling the gateway. Follow-up transactions go through SubmitReferenceTransaction, which
 * points at an earlier request number. Saved profiles are kept either locally from iframe tokens
 * or in the gateway's profile store, with the gateway's customer profile id held as a user profile
 * property. All methods share one unit of work per call, and the injected PaymentSettings can be
 * switched to another website for the rest of a request.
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
  using Newtonsoft.Json;
  using Newtonsoft.Json.Linq;

  /// <summary>
  /// Collects the gateway factories, customer lookup and settings objects it needs through its
  /// constructor, and gets the unit of work factory from ServiceBase.
  /// </summary>
  public class PaymentService : ServiceBase, IPaymentService, IDependency
  {
    /// <summary>
    /// User profile property that holds the gateway's customer profile id. AddPaymentProfile writes
    /// it, and RemovePaymentProfile and SubmitNewTransaction read it back, with an empty string
    /// when it is unset.
    /// </summary>
    public const string StoredCustomerProfileIdKey = "StoredCustomerProfileId";

    /// <summary>
    /// Key looked up in an OverridePaymentGatewaySettings dictionary to choose a gateway by name
    /// instead of the configured one.
    /// </summary>
    private const string PaymentGatewayNameKey = "PaymentGatewayName";

    private readonly IPaymentGatewayFactory paymentGatewayFactory;
    private readonly ICartOrderProviderFactory cartOrderProviderFactory;
    private readonly ICustomerService customerService;
    /// <summary>
    /// This settings instance is mutable: AddPaymentTransaction can point it at another website,
    /// and every later read of the iframe type, gateway name or token scheme in the same call then
    /// uses that website's values.
    /// </summary>
    private readonly PaymentSettings paymentSettings;

    private readonly CheckoutSettings checkoutSettings;
    private readonly ITokenExUtilities tokenExUtilities;
    private readonly IECheckPaymentGatewayFactory eCheckPaymentGatewayFactory;
    private readonly OrderManagementGeneralSettings generalSettings;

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
      this.generalSettings = orderManagementGeneralSettings;
    }

    /// <summary>
    /// Stored profiles are reported as supported only when saved cards are enabled and the iframe
    /// type is neither None nor the one other excluded type. The gateway's own
    /// SupportsStoredPaymentProfiles flag is not consulted here.
    /// </summary>
    public GetPaymentSettingsResult GetPaymentSettings(GetPaymentSettingsParameter parameter) => 
      new GetPaymentSettingsResult { 
        SupportsStoredPaymentProfiles = 
          this.checkoutSettings.EnableSavedCreditCards 
          && this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.None
          && this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Bambora
      };

    [Transaction]
    public AddPaymentTransactionResult AddPaymentTransaction(AddPaymentTransactionParameter parameter)
    {
      // Admin callers may act with no signed-in user. Every other caller needs a user profile in
      // the site context, or gets AuthorizationFailed before anything else runs.
      if (!parameter.IsAdmin && SiteContext.Current.UserProfileDto == null)
      {
        return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.AuthorizationFailed, MessageProvider.Current.Forbidden);
      }

      // The website override must happen before the transaction is routed, because gateway
      // selection and card masking both read paymentSettings.
      if (parameter.WebsiteId.HasValue)
      {
        this.paymentSettings.OverrideCurrentWebsite(parameter.WebsiteId);
      }

      // Authorization, Sale and ECheck start a new charge. Every other type, such as Capture, Void
      // or Reversal, refers to an earlier request and takes the reference path.
      return parameter.TransactionType == TransactionType.Authorization || parameter.TransactionType == TransactionType.Sale
                   || parameter.TransactionType == TransactionType.ECheck
               ? this.SubmitNewTransaction(parameter)
               : this.SubmitReferenceTransaction(parameter);
    }

    [Transaction]
    public GetPaymentProfileCollectionResult GetPaymentProfileCollection(GetPaymentProfileCollectionParameter parameter)
    {
      UserProfileDto userProfileDto = SiteContext.Current.UserProfileDto;
      if (userProfileDto == null)
      {
        return this.CreateErrorServiceResult<GetPaymentProfileCollectionResult>(SubCode.AuthorizationFailed, MessageProvider.Current.Forbidden);
      }

      // Each saved profile is projected to a DTO whose PaymentProfileId is the stored
      // CardIdentifier. A profile saved with a blank TokenScheme reports the currently configured
      // scheme instead.
      var paymentProfiles = userProfileDto.UserPaymentProfiles.Select(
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
                 TokenScheme = o.TokenScheme.IsBlank() ? paymentSettings.TokenExTokenScheme : o.TokenScheme
               }).ToList();

      return new GetPaymentProfileCollectionResult { PaymentProfiles = paymentProfiles };
    }

    [Transaction]
    public AddPaymentProfileResult AddPaymentProfile(AddPaymentProfileParameter parameter)
    {
      var userProfileDto = SiteContext.Current.UserProfileDto;

      if (userProfileDto == null)
      {
        return this.CreateErrorServiceResult<AddPaymentProfileResult>(SubCode.AuthorizationFailed, MessageProvider.Current.Forbidden);
      }

      // The entity is loaded by the context user's id so that properties such as the stored
      // customer profile id can be read and written on it.
      var userProfile = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<UserProfile>().Get(userProfileDto.Id);

      var billToResult = this.GetBillTo(parameter.BillToId);
      if (billToResult.ResultCode != ResultCode.Success)
      {
        return this.CreateErrorServiceResult<AddPaymentProfileResult>(billToResult.SubCode, billToResult.Message);
      }

      var billTo = billToResult.BillTo;

      // The card's own address is used unless the card asks for the billing address, in which case
      // the bill-to customer's address is used.
      var creditCardAddress = CreateCreditCardAddress(billTo, parameter.CreditCard);

      // None and the next listed iframe type skip local saving and fall through to the gateway
      // profile store. For every other type, saving is local when saved cards are enabled. When
      // saved cards are disabled, those types also fall through to the gateway path.
      switch (this.paymentSettings.UsePaymentSettingsIFrame)
      {
        case PaymentGatewayIFrameType.None:
        case PaymentGatewayIFrameType.Vantiv:
          break;
        default:
          if (this.checkoutSettings.EnableSavedCreditCards)
          {
            // In the local path the card number from the iframe is a token and is kept as
            // CardIdentifier. When no masked number is supplied, one is built from
            // GetLastFourDigits, which can be empty and give just "***-". Expiration becomes
            // MM/YY, so month 3 and year 2027 give "03/27", which SubmitNewTransaction later
            // splits on '/'.
            var the_userPaymentProfile = new UserPaymentProfile
            {
              CardIdentifier = parameter.CreditCard.CardNumber,
              CardType = parameter.CreditCard.CardType,
              CardHolderName = parameter.CreditCard.CardHolderName,
              MaskedCardNumber = parameter.CreditCard.MaskedCardNumber.IsBlank()
                                   ? "***-" + this.GetLastFourDigits(parameter.CreditCard.CardNumber)
                                   : parameter.CreditCard.MaskedCardNumber,
              ExpirationDate = string.Format(
                  "{0:00}/{1}", 
                  parameter.CreditCard.ExpirationMonth, 
                  parameter.CreditCard.ExpirationYear.ToString("0000").Substring(2)),
              Address1 = creditCardAddress.Address1,
              Address2 = creditCardAddress.Address2,
              City = creditCardAddress.City,
              State = creditCardAddress.State,
              Country = creditCardAddress.Country,
              PostalCode = creditCardAddress.PostalCode,
              TokenScheme = this.paymentSettings.TokenExTokenScheme
            };
            // Only for this iframe type, the second token from the earlier add-payment result is
            // kept as AccountIdentifier. SubmitNewTransaction sends it as PayerId when the saved
            // card is used.
            if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.CyberSource)
            {
              the_userPaymentProfile.AccountIdentifier = parameter.AddPaymentResult.CreditCardTransaction.Token2;
            }

            // Returns success even when AddUserPaymentProfile skips the row as a duplicate, and
            // the gateway is never called on this path.
            this.AddUserPaymentProfile(userProfile, the_userPaymentProfile);
            return new AddPaymentProfileResult();
          }

          break;
      }

      var the_paymentGateway = this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);

      // The gateway is chosen from the override dictionary, or from settings when no override is
      // given. One that cannot store profiles ends the call with NotSupported.
      if (!the_paymentGateway.SupportsStoredPaymentProfiles)
      {
        return this.CreateErrorServiceResult<AddPaymentProfileResult>(
          SubCode.NotSupported, 
          string.Format(MessageProvider.Current.Not_Supported, "Stored Payment Profiles"));
      }

      // Passing the existing customer profile id, or an empty string, lets the gateway add this
      // card to the same customer profile or create a new one.
      var the_storePaymentProfileParameter = new StorePaymentProfileParameter
      {
        CustomerProfileId = userProfile.GetProperty(StoredCustomerProfileIdKey, string.Empty),
        CustomerNumber = billTo.CustomerNumber,
        CurrencyCode = parameter.CurrencyCode,
        BillToAddress = creditCardAddress,
        CreditCard = parameter.CreditCard,
        UserEmail = userProfile.Email
      };
      var the_storePaymentProfileResult = the_paymentGateway.StorePaymentProfile(the_storePaymentProfileParameter);
      if (!the_storePaymentProfileResult.Success)
      {
        return this.CreateErrorServiceResult<AddPaymentProfileResult>(
          SubCode.GatewayError, 
          string.Join(Environment.NewLine, the_storePaymentProfileResult.ResponseMessages));
      }

      // The returned id is written back so that later profile additions, removals and saved-card
      // charges use the same gateway customer profile.
      userProfile.SetProperty(StoredCustomerProfileIdKey, the_storePaymentProfileResult.CustomerProfileId);

      var the_getStoredPaymentProfileParameter = new GetStoredPaymentProfileParameter
      {
        CustomerNumber = billTo.CustomerNumber,
        CustomerProfileId = the_storePaymentProfileResult.CustomerProfileId,
        PaymentProfileId = the_storePaymentProfileResult.PaymentProfileId
      };
      // The stored profile is read back to get the gateway's masked number and expiration. If this
      // lookup fails, the card stays stored at the gateway, nothing is saved locally, and the call
      // still returns success.
      var the_getStoredPaymentProfileResult = the_paymentGateway.GetStoredPaymentProfile(the_getStoredPaymentProfileParameter);
      if (the_getStoredPaymentProfileResult.Success)
      {
        var the_userPaymentProfile = new UserPaymentProfile
        {
          CardIdentifier = the_getStoredPaymentProfileResult.PaymentProfile.PaymentProfileId,
          CardType = parameter.CreditCard.CardType,
          CardHolderName = parameter.CreditCard.CardHolderName,
          MaskedCardNumber = the_getStoredPaymentProfileResult.PaymentProfile.MaskedCardNumber,
          ExpirationDate = the_getStoredPaymentProfileResult.PaymentProfile.Expiration,
          Address1 = creditCardAddress.Address1, 
          Address2 = creditCardAddress.Address2, 
          City = creditCardAddress.City, 
          State = creditCardAddress.State, 
          Country = creditCardAddress.Country, 
          PostalCode = creditCardAddress.PostalCode,
          TokenScheme = this.paymentSettings.TokenExTokenScheme
        };

        this.AddUserPaymentProfile(userProfile, the_userPaymentProfile);
      }

      return new AddPaymentProfileResult();
    }

    [Transaction]
    public RemovePaymentProfileResult RemovePaymentProfile(RemovePaymentProfileParameter parameter)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      UserProfile userProfile = null;
      // An explicit UserProfileId lets a caller remove another user's card. Without it, the
      // signed-in user from the site context is used, and with neither the call is rejected.
      if (parameter.UserProfileId.HasValue)
      {
        userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId.Value);
      }
      else
      {
        UserProfileDto userProfileDto = SiteContext.Current.UserProfileDto;
        if (userProfileDto != null)
        {
          userProfile = unitOfWork.GetRepository<UserProfile>().Get(userProfileDto.Id);
        }
      }

      if (userProfile == null)
      {
        return this.CreateErrorServiceResult<RemovePaymentProfileResult>(SubCode.AuthorizationFailed, MessageProvider.Current.Forbidden);
      }

      var billToResult = this.GetBillTo(parameter.BillToId);
      if (billToResult.ResultCode != ResultCode.Success)
      {
        return this.CreateErrorServiceResult<RemovePaymentProfileResult>(billToResult.SubCode, billToResult.Message);
      }

      var paymentGateway = this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);

      var removeStoredPaymentProfileParameter = new RemoveStoredPaymentProfileParameter
      {
        CustomerProfileId = userProfile.GetProperty(StoredCustomerProfileIdKey, string.Empty),
        PaymentProfileId = parameter.PaymentProfileId,
        CustomerNumber = billToResult.BillTo?.CustomerNumber
      };
      // The gateway removal runs first. The local row is deleted only when the gateway reports
      // success, so a gateway failure leaves the saved card visible to the user.
      RemoveStoredPaymentProfileResult removeStoredPaymentProfileResult = paymentGateway.RemoveStoredPaymentProfile(removeStoredPaymentProfileParameter);
      if (removeStoredPaymentProfileResult.Success)
      {
        // The local row is matched by CardIdentifier, which holds the gateway payment profile id
        // or iframe token. A gateway success with no matching local row still returns success.
        UserPaymentProfile userPaymentProfile = userProfile.UserPaymentProfiles.FirstOrDefault(u => u.CardIdentifier.Equals(parameter.PaymentProfileId));
        if (userPaymentProfile != null)
        {
          var removeUserPaymentProfileResult = this.RemoveUserPaymentProfile(userProfile, userPaymentProfile);
          if (removeUserPaymentProfileResult.ResultCode != ResultCode.Success)
          {
            return removeUserPaymentProfileResult;
          }
        }
      }

      // Failure results carry the gateway's ResponseCode and ServiceId along with its joined
      // messages, and success results carry them too.
      if (!removeStoredPaymentProfileResult.Success)
      {
        var result = this.CreateErrorServiceResult<RemovePaymentProfileResult>(
          SubCode.GatewayError, 
          string.Join(Environment.NewLine, removeStoredPaymentProfileResult.ResponseMessages));
        result.ResponseCode = removeStoredPaymentProfileResult.ResponseCode;
        result.ServiceId = removeStoredPaymentProfileResult.ServiceId;
        return result;
      }

      return new RemovePaymentProfileResult { ServiceId = removeStoredPaymentProfileResult.ServiceId, ResponseCode = removeStoredPaymentProfileResult.ResponseCode };
    }

    /// <summary>
    /// The three 3-D Secure callbacks take no override settings and always go to the configured
    /// default gateway.
    /// </summary>
    public HttpResponseMessage HandleThreeDSNotification(JObject parameter) => this.GetPaymentGateway(null).HandleThreeDSNotification(parameter);

    public async Task<JObject> ThreeDSChallengeResponseAsync(JObject parameter) => await this.GetPaymentGateway(null).ThreeDSChallengeResponseAsync(parameter);

    public Task HandleThreeDSCallbackAsync(string body) => this.GetPaymentGateway(null).HandleThreeDSCallbackAsync(body);

    /// <summary>
    /// Reloads the user profile with its payment profiles so the duplicate check sees rows already
    /// stored. When the profile is new (empty Id) or not found, the passed instance is used and its
    /// Id forced to empty, and the card is only added to its collection for saving with the parent.
    /// </summary>
    private void AddUserPaymentProfile(UserProfile userProfile, UserPaymentProfile userPaymentProfile)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      UserProfile dbUserProfile = null;
      if (userProfile.Id != Guid.Empty)
      {
        dbUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Include(x => x.UserPaymentProfiles).FirstOrDefault(x => x.Id == userProfile.Id);
      }
      
      if (dbUserProfile == null)
      {
        dbUserProfile = userProfile;
        dbUserProfile.Id = Guid.Empty;
      }

      // A card counts as a duplicate when it has the same Id, or when card type and masked number
      // match ignoring case and either the identifier or the expiration also matches. For example,
      // the same type and masked number with a new token but the same "03/27" expiry is not added
      // again.
      if (dbUserProfile.UserPaymentProfiles.Any(
        o => o.Id == userPaymentProfile.Id
        || (o.CardType.EqualsIgnoreCase(userPaymentProfile.CardType) && o.MaskedCardNumber.EqualsIgnoreCase(userPaymentProfile.MaskedCardNumber)
            && (o.CardIdentifier.EqualsIgnoreCase(userPaymentProfile.CardIdentifier) || o.ExpirationDate == userPaymentProfile.ExpirationDate))
        ))
      {
        return;
      }

      userPaymentProfile.UserProfile = dbUserProfile;
      dbUserProfile.UserPaymentProfiles.Add(userPaymentProfile);
      // An explicit insert is needed only for a profile already in the database. A new profile's
      // cards are saved through its collection.
      if (dbUserProfile.Id != Guid.Empty)
      {
        unitOfWork.GetRepository<UserPaymentProfile>().Insert(userPaymentProfile);
      }
    }

    private RemovePaymentProfileResult RemoveUserPaymentProfile(UserProfile userProfile, UserPaymentProfile value)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      // The profile is reloaded with its cards so that the delete targets the tracked child entity
      // with the matching Id, not the caller's copy.
      var dbUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Include(x => x.UserPaymentProfiles).FirstOrDefault(x => x.Id == userProfile.Id);
      if (dbUserProfile == null)
      {
        return this.CreateErrorServiceResult<RemovePaymentProfileResult>(SubCode.DataNotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
      }

      // A card that is no longer attached to the profile counts as already removed and returns
      // success.
      if (dbUserProfile.UserPaymentProfiles.All(x => x.Id != value.Id))
      {
        return new RemovePaymentProfileResult();
      }

      unitOfWork.GetRepository<UserPaymentProfile>().Delete(dbUserProfile.UserPaymentProfiles.First(x => x.Id == value.Id));
      return new RemovePaymentProfileResult();
    }

    /// <summary>
    /// Builds the address sent to the gateway. Name, company, email and phone always come from the
    /// customer, while the street address comes from the card only when a card is given and it does
    /// not use the billing address.
    /// </summary>
    internal static CreditCardAddressDto CreateCreditCardAddress(Customer customer, CreditCardDto creditCard = null)
    {
      var parameter = new CreditCardAddressDto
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
        parameter.Address1 = creditCard.Address1;
        // Card entry carries a single street line, so Address2 is blanked rather than mixed with
        // the customer's second line.
        parameter.Address2 = string.Empty;
        parameter.City = creditCard.City;
        parameter.State = creditCard.StateAbbreviation;
        parameter.PostalCode = creditCard.PostalCode;
        parameter.Country = creditCard.CountryAbbreviation;
      }
      else
      {
        parameter.Address1 = customer.Address1;
        parameter.Address2 = customer.Address2;
        parameter.City = customer.City;
        // Missing state or country records give empty abbreviations rather than null.
        parameter.State = customer.State?.Abbreviation ?? string.Empty;
        parameter.PostalCode = customer.PostalCode;
        parameter.Country = customer.Country?.Abbreviation ?? string.Empty;
      }

      return parameter;
    }

    private IPaymentGateway GetPaymentGateway(IDictionary<string, string> settingValues)
    {
      // Falls back to the configured gateway when there is no override dictionary, or when it
      // lacks the gateway-name key. Otherwise the named gateway is requested from the factory.
      if (settingValues.IsNullOrEmpty() || !settingValues.ContainsKey(PaymentGatewayNameKey))
      {
        return this.paymentGatewayFactory.GetPaymentGateway(this.paymentSettings.Gateway);
      }

      var temp = string.Empty;
      settingValues.TryGetValue(PaymentGatewayNameKey, out temp);
      return this.paymentGatewayFactory.GetPaymentGateway(temp);
    }

    private IECheckPaymentGateway GetECheckPaymentGateway()
    {
      // E-checks use their own configured gateway and factory and ignore the override dictionary.
      var gateway = this.paymentSettings.ECheckGateway;
      return this.eCheckPaymentGatewayFactory.GetPaymentGateway(gateway);
    }

    internal AddPaymentTransactionResult SubmitNewTransaction(AddPaymentTransactionParameter parameter)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      Customer billTo;
      Customer shipTo;
      // Admin callers must give both ids and are looked up directly by id. UseBillingAddress is
      // forced on, so the bill-to address sent is the customer record's, not one typed with the
      // card.
      if (parameter.IsAdmin)
      {
        parameter.CreditCard.UseBillingAddress = true;

        var customerRepository = unitOfWork.GetRepository<Customer>();
        if (!parameter.BillToId.HasValue)
        {
          return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.DataNotFound, "BillToId is empty");
        }

        if (!parameter.ShipToId.HasValue)
        {
          return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.DataNotFound, "ShipToId is empty");
        }

        billTo = customerRepository.Get(parameter.BillToId.Value);
        shipTo = customerRepository.Get(parameter.ShipToId.Value);
      }
      else
      {
        // Shopper calls resolve the bill-to and ship-to through the customer service when ids are
        // given, or from the current site context when they are not.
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

      // Worked out before the saved-profile block because that block may clear PaymentProfileId.
      // Any charge started from a saved card keeps the CVV bypass.
      var bypassCvv = this.paymentSettings.BypassCvvForSavedCards && parameter.PaymentProfileId.IsNotBlank();

      // Using a saved card with an iframe type set means the card details are rebuilt from the
      // signed-in user's stored row. Only the browser info and security code come from the
      // request.
      if (!parameter.PaymentProfileId.IsBlank() && 
        this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.None)
      {
        var paymentProfile =
          unitOfWork.GetRepository<UserPaymentProfile>()
            .GetTable()
            .FirstOrDefault(o => o.UserProfileId == SiteContext.Current.UserProfileDto.Id && o.CardIdentifier == parameter.PaymentProfileId);

        var browserInfo = parameter.CreditCard?.BrowserInfo ?? string.Empty;
        var securityCode = parameter.CreditCard?.SecurityCode ?? string.Empty
        ;
        parameter.CreditCard = new CreditCardDto
        {
          Address1 = paymentProfile.Address1,
          CardNumber = paymentProfile.CardIdentifier,
          CardType = paymentProfile.CardType,
          CardHolderName = paymentProfile.CardHolderName,
          ExpirationMonth = Convert.ToInt32(paymentProfile.ExpirationDate.Split('/')[0]),
          ExpirationYear = this.GetFourDigitExpirationYear(
                      paymentProfile.ExpirationDate.Split(
                        '/')[1]),
          City = paymentProfile.City,
          Country = paymentProfile.Country,
          CountryAbbreviation = paymentProfile.Country,
          State = paymentProfile.State,
          StateAbbreviation = paymentProfile.State,
          PostalCode = paymentProfile.PostalCode,
          MaskedCardNumber = paymentProfile.MaskedCardNumber,
          BrowserInfo = browserInfo,
          SecurityCode = securityCode
        };

        // For two iframe types the stored account identifier is sent as PayerId and the profile id
        // is kept. For all others the id is cleared so the rebuilt card goes out as plain card
        // data, which also skips the customer profile lookup below.
        switch (this.paymentSettings.UsePaymentSettingsIFrame)
        {
          case PaymentGatewayIFrameType.CyberSource:
          case PaymentGatewayIFrameType.Vantiv:
            parameter.PayerId = paymentProfile.AccountIdentifier;
            break;
          default:
            parameter.PaymentProfileId = null;
            break;
        }
      }

      // Assume when card type is null or empty then default to the credit card number
      if (parameter.CreditCard != null && parameter.CreditCard.CardType.IsBlank())
      {
        // A blank card type is worked out from the card number's pattern and stays null when no
        // pattern matches.
        parameter.CreditCard.CardType = this.GetCardTypeByNumber(parameter.CreditCard.CardNumber);
      }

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

      // A charge against a gateway-stored profile also needs the customer profile id saved on the
      // signed-in user.
      if (!parameter.PaymentProfileId.IsBlank())
      {
        var userProfile = unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);
        submitTransactionParameter.CustomerProfileId = userProfile.GetProperty(StoredCustomerProfileIdKey, string.Empty);
      }

      // The transaction record is created before submission so its Id can travel to the gateway in
      // the request.
      var creditCardTransaction = this.CreateCreditCardTransaction(submitTransactionParameter);
      submitTransactionParameter.CreditCardTransactionId = creditCardTransaction.Id;

      var submitTransactionResult = this.SubmitTransaction(submitTransactionParameter);
      
      if (!submitTransactionResult.Success)
      {
        // A failed charge discards all pending changes, clears tracked entities and starts a new
        // transaction. The site context and cart cache are then reset so later reads load fresh
        // data.
        unitOfWork.RollbackTransaction();

        unitOfWork.Clear(true);
        unitOfWork.BeginTransaction();

        this.ResetContext();

        // Admins see the gateway's own messages. Shoppers get a gateway-down message for
        // connection errors and a rejected-transaction message otherwise.
        var error_message = parameter.IsAdmin ? string.Join(Environment.NewLine, submitTransactionResult.ResponseMessages) : submitTransactionResult.IsConnectionError
                              ? MessageProvider.Current.CreditCardInfo_GatewayDown
                              : MessageProvider.Current.CreditCardInfo_RejectedTransaction;

        // A 3-D Secure authentication failure puts the order on hold, using the given
        // CustomerOrderId or else the current cart. It returns "pending" followed by JSON carrying
        // the gateway response token, order id and message, and records no failed transaction
        // here.
        if (submitTransactionResult.SubCode == SubCode.ThreeDsAuthenticationError)
        {
          var customerOrder = unitOfWork.GetRepository<CustomerOrder>()
            .Get(parameter.CustomerOrderId ?? this.cartOrderProviderFactory.GetCartOrderProvider().GetCartOrder().Id);
          customerOrder.Status = "PendingPaymentValidation";
          customerOrder.OrderNumber = parameter.ReferenceNumber;
          customerOrder.CustomerPO = parameter.CustomerPO;
          return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.ThreeDsAuthenticationError, "pending" + JsonConvert.SerializeObject(new
          {
            token = submitTransactionResult.ResponseToken,
            customerOrderId = customerOrder.Id,
            error_message = error_message
          }));
        }

        // The currency loaded earlier belongs to the context cleared above, so it is fetched again
        // before the failed attempt is saved.
        creditCardTransaction.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(submitTransactionParameter.CurrencyCode);
        this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult);

        // After a connection error the gateway may still have approved the charge, so a reversal
        // is attempted where the gateway supports it.
        if (submitTransactionResult.IsConnectionError)
        {
          this.SubmitReversalTransaction(submitTransactionParameter, submitTransactionResult);
        }

        return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.CreditCardFailed, error_message);
      }

      // The gateway is picked with the same rule SubmitTransaction uses, so the token is stored
      // with the gateway that took the charge.
      var paymentGateway = parameter.CreditCard?.CardType == "PayPal" ? this.paymentGatewayFactory.GetPaymentGateway("PaypalExpress") : this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);
      
      // Storing the token must come before the final UpdateCreditCardTransaction, which copies the
      // GatewayToken, GatewayProfileId and masked number it writes into the result.
      if (submitTransactionParameter.TransactionType != TransactionType.ECheck && paymentGateway.SupportsStoredPaymentProfiles)
      {
        this.AssignPaymentGatewayToken(submitTransactionParameter, paymentGateway, submitTransactionResult);
      }

      return new AddPaymentTransactionResult
      { CreditCardTransaction = this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult) };
    }

    internal int GetFourDigitExpirationYear(string expirationYear)
    {
      // Two-digit years are taken as 2000-based, so "27" gives 2027, while "2027" is kept as is.
      // Text that is not a number makes Convert.ToInt32 throw.
      var year = Convert.ToInt32(expirationYear);

      return year >= 100 ? year : 2000 + year;
    }

    /// <summary>
    /// Stores the charged card as a gateway profile, passing the charge's response token, and on
    /// success puts the gateway's ids and masked number on the charge result. Gateway messages and
    /// exceptions are only logged as warnings, so a tokenization problem never fails a payment that
    /// already went through.
    /// </summary>
    private void AssignPaymentGatewayToken(
      SubmitTransactionParameter parameter, 
      IPaymentGateway paymentGateway, 
      SubmitTransactionResult submitTransactionResult)
    {
      try
      {
        var storePaymentProfileParameter = new StorePaymentProfileParameter
                                             {
                                               CustomerProfileId = parameter.CustomerProfileId, 
                                               CustomerNumber = parameter.CustomerNumber, 
                                               CurrencyCode = parameter.CurrencyCode, 
                                               BillToAddress = parameter.BillToAddress, 
                                               CreditCard = parameter.CreditCard, 
                                               UserEmail = SiteContext.Current.UserProfileDto?.Email
                                               , InitTransactionToken = submitTransactionResult.ResponseToken
                                             };

        var storePaymentProfileResult = paymentGateway.StorePaymentProfile(storePaymentProfileParameter);
        if (storePaymentProfileResult.Success)
        {
          submitTransactionResult.GatewayToken = storePaymentProfileResult.PaymentProfileId;
          submitTransactionResult.GatewayProfileId = storePaymentProfileResult.CustomerProfileId;
          submitTransactionResult.MaskedCardNumber = storePaymentProfileResult.MaskedCardNumber;
        }

        if (storePaymentProfileResult.ResponseMessages?.Count > 0)
        {
          LogHelper.For(this).Warn(
            paymentGateway.GetType().Name + " token result exception: " + string.Join(Environment.NewLine, storePaymentProfileResult.ResponseMessages));
        }
      }
      catch (Exception ex)
      {
        LogHelper.For(this).Warn($"{paymentGateway.GetType().Name} token service exception: {ex}");
      }
    }

    private AddPaymentTransactionResult SubmitReferenceTransaction(AddPaymentTransactionParameter parameter)
    {
      // Reference transactions need the bill-to id to load the customer and the original request
      // number, which the gateway uses to find the earlier charge.
      if (!parameter.BillToId.HasValue)
      {
        return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.CreditCardFailed, "BillToId is empty");
      }

      if (parameter.OriginalRequestNumber.IsBlank())
      {
        return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.CreditCardFailed, "Original Request Number is required");
      }

      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      var billTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId.Value);
      var submitTransactionParameter = new SubmitTransactionParameter
        {
          TransactionType = parameter.TransactionType,
          ReferenceNumber = parameter.ReferenceNumber,
          ErpNumber = billTo.ErpNumber,
          CustomerNumber = billTo.CustomerNumber,
          OriginalRequestNumber = parameter.OriginalRequestNumber,
          OriginalRequestToken = parameter.OriginalRequestToken,
          CurrencyCode = parameter.CurrencyCode,
          BillToAddress = CreateCreditCardAddress(billTo),
          Amount = parameter.Amount,
          WebsiteId = parameter.WebsiteId,
          ProfileName = parameter.ProfileName,
          CreditCard = parameter.CreditCard,
          OverridePaymentGatewaySettings = parameter.OverridePaymentGatewaySettings,
          StorePaymentProfile = parameter.StorePaymentProfile,
          CustomerPO = parameter.CustomerPO,
        };

      var creditCardTransaction = this.CreateCreditCardTransaction(submitTransactionParameter);
      submitTransactionParameter.CreditCardTransactionId = creditCardTransaction.Id;

      var submitTransactionResult = this.SubmitTransaction(submitTransactionParameter);
      if (!submitTransactionResult.Success)
      {
        // The failed attempt is recorded first. A connection error then triggers one resend and
        // returns that outcome, while other failures return the gateway messages.
        this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult);
        if (submitTransactionResult.IsConnectionError)
        {
          return this.ResendTransaction(submitTransactionParameter);
        }

        return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.CreditCardFailed, string.Join(Environment.NewLine, submitTransactionResult.ResponseMessages));
      }

      return new AddPaymentTransactionResult
      { CreditCardTransaction = this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult) };
    }

    private GetBillToResult GetBillTo(Guid? billToId)
    {
      // With an id, the customer service resolves the bill-to and may return an error result.
      // Without one, the context bill-to is returned with a default result.
      if (billToId.HasValue)
      {
        return this.customerService.GetBillTo(new GetBillToParameter { BillToId = billToId });
      }

      return new GetBillToResult { BillTo = SiteContext.Current.BillTo };
    }

    private GetShipToResult GetShipTo(Guid? billToId, Guid? shipToId)
    {
      if (shipToId.HasValue)
      {
        return this.customerService.GetShipTo(new GetShipToParameter { BillToId = billToId, ShipToId = shipToId });
      }

      return new GetShipToResult { ShipTo = SiteContext.Current.ShipTo };
    }

    /// <summary>
    /// Creates, but does not insert, the transaction record. UpdateCreditCardTransaction inserts it
    /// once the gateway has answered.
    /// </summary>
    internal CreditCardTransaction CreateCreditCardTransaction(SubmitTransactionParameter submitTransactionParameter)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      var creditCardTransaction = unitOfWork.GetRepository<CreditCardTransaction>().Create();

      // Types map to one letter: Authorization "A", Sale "S", Capture "D", Void "V", Reversal "R",
      // ECheck "E", and any other type "C".
      creditCardTransaction.TransactionType =
        submitTransactionParameter.TransactionType == TransactionType.Authorization
          ? "A"
          : submitTransactionParameter.TransactionType == TransactionType.Sale
            ? "S"
            : submitTransactionParameter.TransactionType == TransactionType.Capture
              ? "D"
              : submitTransactionParameter.TransactionType == TransactionType.Void
                ? "V"
                : submitTransactionParameter.TransactionType == TransactionType.Reversal
                    ? "R"
                    : submitTransactionParameter.TransactionType == TransactionType.ECheck
                      ? "E"
                      : "C";
      creditCardTransaction.TransactionDate = DateTimeProvider.Current.Now;
      creditCardTransaction.Amount = submitTransactionParameter.Amount;
      creditCardTransaction.CustomerNumber = submitTransactionParameter.CustomerNumber;
      creditCardTransaction.OrderNumber = submitTransactionParameter.ReferenceNumber;
      creditCardTransaction.Name = submitTransactionParameter.CreditCard?.CardHolderName ?? string.Empty;
      creditCardTransaction.AvsAddr = this.GetAvsAddr(submitTransactionParameter);
      creditCardTransaction.AvsZip = submitTransactionParameter.BillToAddress?.PostalCode ?? string.Empty;
      creditCardTransaction.CardType = submitTransactionParameter.CreditCard?.CardType ?? string.Empty;
      creditCardTransaction.CustomerOrderId = submitTransactionParameter.CustomerOrderId;
      var cardIdentifier = submitTransactionParameter.CreditCard?.CardNumber ?? string.Empty;
      // E-checks and the literal card type checked here get no masked number or expiration.
      if (submitTransactionParameter.TransactionType != TransactionType.ECheck && creditCardTransaction.CardType != "PayPal")
      {
        if (this.paymentSettings?.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.CyberSource)
        {
          // For this iframe type the four characters at positions 6 to 9 of the identifier are
          // kept and left-padded with X to 16 characters.
          creditCardTransaction.CreditCardNumber = cardIdentifier.Substring(6, 4).PadLeft(16, 'X');
        }
        else if (this.paymentSettings?.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.ValorPayV2)
        {
          // For this iframe type the last four characters of the supplied masked number are padded
          // to 16, and a missing masked number gives an empty string.
          var maskedCardNumber = submitTransactionParameter.CreditCard?.MaskedCardNumber;
          creditCardTransaction.CreditCardNumber = maskedCardNumber?.Substring(maskedCardNumber.Length - 4).PadLeft(16, 'X') ?? string.Empty;
        }
        else
        {
          // Otherwise every character but the last four becomes X at the original length, so
          // "1234567890123456" gives "XXXXXXXXXXXX3456". Identifiers of four characters or fewer
          // are stored unmasked.
          creditCardTransaction.CreditCardNumber = cardIdentifier.Length > 4
                                                     ? cardIdentifier.Substring(cardIdentifier.Length - 4).PadLeft(cardIdentifier.Length, 'X')
                                                     : cardIdentifier;
        }

        // Month 3 with year 2027 gives "03/2027". With no card both parts are empty and only "/"
        // is stored.
        creditCardTransaction.ExpirationDate = (submitTransactionParameter.CreditCard?.ExpirationMonth.ToString("00") ?? string.Empty) + "/"
                                               + (submitTransactionParameter.CreditCard?.ExpirationYear.ToString() ?? string.Empty);
      }

      creditCardTransaction.OrigId = submitTransactionParameter.OriginalRequestNumber;
      string websiteName = null;
      if (submitTransactionParameter.WebsiteId.HasValue)
      {
        websiteName = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().FirstOrDefault(o => o.Id == submitTransactionParameter.WebsiteId.Value)?.Name;
      }

      // A WebsiteId with no matching website falls back to the current context website's name.
      creditCardTransaction.Site = websiteName ?? SiteContext.Current.WebsiteDto.Name;
      creditCardTransaction.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(submitTransactionParameter.CurrencyCode);
      return creditCardTransaction;
    }

    /// <summary>
    /// Copies the gateway result onto the record and inserts it. Result is "0" on success and "1"
    /// on failure. ResponseNumber is stored as both AuthCode and RequestId, which later reference
    /// transactions match on.
    /// </summary>
    private CreditCardTransaction UpdateCreditCardTransaction(
      CreditCardTransaction creditCardTransaction, 
      SubmitTransactionParameter submitTransactionParameter, 
      SubmitTransactionResult submitTransactionResult)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      creditCardTransaction.Result = submitTransactionResult.Success ? "0" : "1";
      creditCardTransaction.AuthCode = submitTransactionResult.ResponseNumber ?? string.Empty;
      creditCardTransaction.RequestId = submitTransactionResult.ResponseNumber ?? string.Empty;
      creditCardTransaction.PNRef = submitTransactionResult.ResponseToken ?? string.Empty;
      // Token1 prefers the PCI token and falls back to the response token.
      creditCardTransaction.Token1 = submitTransactionResult.PciToken ?? submitTransactionResult.ResponseToken ?? string.Empty;
      creditCardTransaction.Token2 = submitTransactionResult.GatewayToken ?? string.Empty;
      creditCardTransaction.BankCode = submitTransactionResult.MaskedCardNumber ?? string.Empty;
      creditCardTransaction.GatewayProfileId = submitTransactionResult.GatewayProfileId ?? string.Empty;
      // Failures become "Error", successful authorizations "Open" (awaiting capture), and every
      // other success "Submitted".
      creditCardTransaction.Status = !submitTransactionResult.Success
                                       ? "Error"
                                       : submitTransactionParameter.TransactionType == TransactionType.Authorization ? "Open" : "Submitted";
      unitOfWork.GetRepository<CreditCardTransaction>().Insert(creditCardTransaction);
      if (!submitTransactionResult.Success)
      {
        creditCardTransaction.RespText = string.Join(Environment.NewLine, submitTransactionResult.ResponseMessages);
        return creditCardTransaction;
      }

      // Only successful reference transactions go on to update the earlier transaction they point
      // at.
      if (submitTransactionParameter.OriginalRequestNumber.IsBlank())
      {
        return creditCardTransaction;
      }

      // The original is found by the RequestId stored from its gateway ResponseNumber. If it is
      // not found, the new record keeps its own card fields.
      var originalTransaction =
        unitOfWork.GetRepository<CreditCardTransaction>().GetTable().FirstOrDefault(c => c.RequestId.Equals(submitTransactionParameter.OriginalRequestNumber));
      if (originalTransaction == null)
      {
        return creditCardTransaction;
      }

      // A capture or void changes the original's status, and any other reference type leaves it
      // alone. In every case the card details are copied from the original, because reference
      // requests may carry no card.
      switch (submitTransactionParameter.TransactionType)
      {
        case TransactionType.Capture:
          originalTransaction.Status = "Captured";
          break;
        case TransactionType.Void:
          originalTransaction.Status = "Voided";
          break;
      }

      creditCardTransaction.CreditCardNumber = originalTransaction.CreditCardNumber;
      creditCardTransaction.ExpirationDate = originalTransaction.ExpirationDate;
      creditCardTransaction.CardType = originalTransaction.CardType;
      return creditCardTransaction;
    }

    /// <summary>
    /// Joins the bill-to address parts with " | ", so empty parts leave adjacent separators, for
    /// example "1 Main St |  | Town | ST | US". Without an address the result is empty.
    /// </summary>
    private string GetAvsAddr(SubmitTransactionParameter submitTransactionParameter) =>
      submitTransactionParameter.BillToAddress == null
        ? string.Empty
        : submitTransactionParameter.BillToAddress.Address1 + " | " + submitTransactionParameter.BillToAddress.Address2 + " | " +
          submitTransactionParameter.BillToAddress.City + " | " + submitTransactionParameter.BillToAddress.State + " | " +
          submitTransactionParameter.BillToAddress.Country;

    private void ResetContext()
    {
      // Clearing the site context and cart cache after a rollback makes later reads in the request
      // reload instead of using discarded entities.
      SiteContext.SetSiteContext(null);
      this.cartOrderProviderFactory.GetCartOrderProvider().ClearCache();
    }

    private T CreateErrorServiceResult<T>(SubCode subCode, string message = null) where T : ResultBase, new()
    {
      var serviceResult = new T();
      serviceResult.ResultCode = ResultCode.Error;
      serviceResult.SubCode = subCode;
      // A null message gives an error result with no message entries.
      if (message != null)
      {
        serviceResult.Messages.Add(new ResultMessage { Message = message });
      }

      return serviceResult;
    }

    private AddPaymentTransactionResult ResendTransaction(SubmitTransactionParameter submitTransactionParameter)
    {
      // The resend carries only the reference data, with IsResentTransaction set, and no customer
      // number, addresses or card.
      var transactionParameter = new SubmitTransactionParameter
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

      var creditCardTransaction = this.CreateCreditCardTransaction(transactionParameter);
      var submitTransactionResult = this.SubmitTransaction(transactionParameter);
      // The resent attempt is recorded even when it fails. On success, the final update uses the
      // first request's parameter for the original-transaction lookup.
      this.UpdateCreditCardTransaction(creditCardTransaction, transactionParameter, submitTransactionResult);
      if (!submitTransactionResult.Success)
      {
        return this.CreateErrorServiceResult<AddPaymentTransactionResult>(SubCode.CreditCardFailed, string.Join(Environment.NewLine, submitTransactionResult.ResponseMessages));
      }

      return new AddPaymentTransactionResult
      { CreditCardTransaction = this.UpdateCreditCardTransaction(creditCardTransaction, submitTransactionParameter, submitTransactionResult) };
    }

    private void SubmitReversalTransaction(SubmitTransactionParameter submitTransactionParameter, SubmitTransactionResult submitTransactionResult)
    {
      var paymentGateway = this.GetPaymentGateway(submitTransactionParameter.OverridePaymentGatewaySettings);
      // Reversals are skipped for e-checks and for gateways that do not support them.
      if (!paymentGateway.SupportsReversalTransaction || submitTransactionParameter.TransactionType == TransactionType.ECheck)
      {
        return;
      }

      // The reversal copies the failed request's data and uses the failed attempt's response token
      // as the original request token.
      var parameter = new SubmitTransactionParameter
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

      var creditCardTransaction = this.CreateCreditCardTransaction(parameter);
      // The failed request's parameter also gets the response token as its OriginalRequestToken.
      submitTransactionParameter.OriginalRequestToken = submitTransactionResult.ResponseToken;
      var reversalResult = this.SubmitTransaction(parameter);
      this.UpdateCreditCardTransaction(creditCardTransaction, parameter, reversalResult);
    }

    private SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
    {
      try
      {
        // E-checks always go to the e-check gateway. Cards with the literal card type checked
        // below go to the named gateway, and everything else goes to the override or default
        // gateway.
        if (parameter.TransactionType == TransactionType.ECheck)
        {
          return this.GetECheckPaymentGateway().SubmitTransaction(parameter);
        }
        var gateway = parameter.CreditCard?.CardType == "PayPal" ? this.paymentGatewayFactory.GetPaymentGateway("PaypalExpress") : this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings);
        return gateway.SubmitTransaction(parameter);
      }
      catch (Exception ex)
      {
        // Gateway exceptions never escape. They become a failed result whose message the token
        // helper may extend from the exception. Timeouts, cancelled tasks and service faults are
        // marked as connection errors, which callers answer with a reversal or a resend.
        StringBuilder exceptionStringBuilder = new StringBuilder(ex.Message);
        this.tokenExUtilities.HandleTokenExHeaderException(ex, exceptionStringBuilder);

        return new SubmitTransactionResult
        {
          Success = false, 
          IsConnectionError = ex is TimeoutException || ex is TaskCanceledException || ex is System.ServiceModel.FaultException,
          ResponseMessages = new List<string>{exceptionStringBuilder.ToString()} 
        };
      }
    }

    internal string GetCardTypeByNumber(string cardNumber)
    {
      // Null or empty input returns null without testing any pattern.
      if (cardNumber.IsNullOrEmpty())
      {
        return null;
      }

      // Each pattern checks both prefix and length, and the prefixes do not overlap, so at most
      // one name matches. For example, a 15-digit number starting 34 matches only the first entry,
      // while a 16-digit one starting 34 matches none and returns null.
      var cardTypes = new Dictionary<string, string>
        {
          { "American Express", "^3[47][0-9]{13}$" }, 
          { "Mastercard", "^5[1-5][0-9]{14}$" }, 
          { "Visa", "^4[0-9]{12}(?:[0-9]{3})?$" }, 
          { "DinersClub", "^3(?:0[0-5]|[68][0-9])[0-9]{11}$" }, 
          { "Discover", "^6(?:011|5[0-9]{2})[0-9]{12}$" }, 
          { "JCB", @"^(?:2131|1800|35\d{3})\d{11}$" },
        };

      foreach (var cardType in cardTypes.Keys)
      {
        if (Regex.IsMatch(cardNumber, cardTypes[cardType]))
        {
          return cardType;
        }
      }

      return null;
    }

    private string GetLastFourDigits(string cardIdentifier)
    {
      // The first listed iframe type takes the last four characters. The other one takes the third
      // '-'-separated part when dashes are present, so "a-b-1234" gives "1234", and the last four
      // otherwise. All other types return an empty string.
      if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.ValorPay)
      {
        return cardIdentifier.Substring(cardIdentifier.Length - 4);
      }
      if (this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.CyberSource)
      {
        if (cardIdentifier.Contains('-'))
        {
          return cardIdentifier.Split('-')[2];
        }

        return cardIdentifier.Substring(cardIdentifier.Length - 4);
      }

      return string.Empty;
    }

    public AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter)
    {
      // An order number that is missing or still a Guid is replaced with a real order number
      // before the gateway starts authentication.
      if (parameter.WebOrderNumber == null || parameter.WebOrderNumber.IsGuid())
      {
        parameter.WebOrderNumber = this.GetCustomerOrderNumber(parameter.TransactionId, parameter.CartId);
      }

      return this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings).AddPaymentAuthentication(parameter);
    }

    public VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(VerifyPaymentAuthenticationCallbackParameter parameter) =>
      this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings).VerifyPaymentAuthenticationCallback(parameter);

    public GetPaymentDetailsResult GetPaymentDetails(GetPaymentDetailsParameter parameter) => this.GetPaymentGateway(parameter.OverridePaymentGatewaySettings).GetPaymentDetails(parameter);

    private string GetCustomerOrderNumber(string transactionId, Guid? cartId)
    {
      var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
      ICustomerOrderRepository customerOrderRepository = unitOfWork.GetTypedRepository<ICustomerOrderRepository>();
      // Uses the cart with the given id, or the current cart when no id is given.
      CustomerOrder cart = cartId.HasValue ? customerOrderRepository.Get(cartId.Value) : this.cartOrderProviderFactory.GetCartOrderProvider().GetCartOrder();

      if (transactionId.IsNotBlank())
      {
        // A non-blank transaction id is kept on the order as a custom property.
        cart.SetProperty("PaymentAuthenticationTransactionIdFieldName", transactionId);
      }

      // The next order number is drawn only while the order number is still a Guid, so repeated
      // calls reuse the number already assigned.
      if (cart.OrderNumber.IsGuid())
      {
        cart.OrderNumber = customerOrderRepository.GetNextOrderNumber(this.generalSettings.OrderNumberPrefix, this.generalSettings.OrderNumberFormat);
      }

      // Saving here persists the new order number and transaction id before the gateway call that
      // follows in AddPaymentAuthentication.
      unitOfWork.Save();

      return cart.OrderNumber;
    }
  }
}
