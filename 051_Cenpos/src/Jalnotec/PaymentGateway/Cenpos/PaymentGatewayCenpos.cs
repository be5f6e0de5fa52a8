/*
 * Adapts the platform's payment gateway contract to a remote WCF card-processing service.
 * SubmitTransaction sends new-card requests through ProcessCreditCard and stored-profile charges
 * through ProcessCard, while the stored-profile methods add, read and delete card tokens through a
 * separate tokens client. Credentials live in the mutable UserId, Password and MerchantId
 * properties. These start from the injected settings, are reloaded when a transaction names a
 * website, and may then be replaced by per-call overrides, and every request in any method reads
 * whatever those properties hold at that moment. Card numbers and security codes pass through
 * tokenExUtilities before they go out, and new-card requests can carry a Level III XML invoice
 * built from the stored order lines.
 */
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PaymentGateway.Cenpos.Level3;
using Jalnotec.PaymentGateway.Cenpos.TransactionalWebService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

#nullable disable
namespace Jalnotec.PaymentGateway.Cenpos;

[DependencyName("Cenpos")]
public class PaymentGatewayCenpos : PaymentGatewayBase
{
  public const string DependencyName = "Cenpos";
  /// <summary>
  /// A response whose Result is in this list is reported as failed, since none of these is 0, and
  /// also gets IsConnectionError set. The list is public and mutable, so anything holding the
  /// instance can change which codes count.
  /// </summary>
  public List<int> ConnectionIssueResponseCodes = new List<int>()
  {
    8,
    99,
    328,
    996,
    997,
    998,
    999
  };
  /// <summary>
  /// Read only in the constructor, so the website override in SubmitTransaction never changes it;
  /// SupportsStoredPaymentProfiles returns it.
  /// </summary>
  protected readonly bool PaymentTokenizationEnabled;
  private readonly CenposSettings cenposSettings;
  private readonly TaxesSettings taxesSettings;
  private readonly ITokenExUtilities tokenExUtilities;
  private readonly IUnitOfWorkFactory unitOfWorkFactory;

  /// <summary>
  /// UserId, Password and MerchantId are copied into every request. They are instance state that
  /// SubmitTransaction rewrites, so a value set for one call stays in place for later calls on the
  /// same instance.
  /// </summary>
  protected string UserId { get; set; }

  protected string Password { get; set; }

  protected int MerchantId { get; set; }

  /// <summary>
  /// Gates the Level III invoice in GetCardRequest; it is reloaded on a website override but not
  /// touched by OverrideSettingValues.
  /// </summary>
  protected bool EnableLevel3Data { get; set; }

  /// <summary>
  /// Seeds the credential properties from the injected settings. The settings object itself is kept
  /// because SubmitTransaction re-reads it after pointing it at another website.
  /// </summary>
  public PaymentGatewayCenpos(
    CenposSettings cenposSettings,
    ITokenExUtilities tokenExUtilities,
    IUnitOfWorkFactory unitOfWorkFactory,
    TaxesSettings taxesSettings)
  {
    this.UserId = cenposSettings.UserId;
    this.Password = cenposSettings.Password;
    this.MerchantId = cenposSettings.MerchantId;
    this.PaymentTokenizationEnabled = cenposSettings.PaymentTokenizationEnabled;
    this.EnableLevel3Data = cenposSettings.EnableLevel3Data;
    this.cenposSettings = cenposSettings;
    this.tokenExUtilities = tokenExUtilities;
    this.unitOfWorkFactory = unitOfWorkFactory;
    this.taxesSettings = taxesSettings;
  }

  public override bool SupportsStoredPaymentProfiles => this.PaymentTokenizationEnabled;

  public override SubmitTransactionResult SubmitTransaction(
    SubmitTransactionParameter parameter)
  {
    // Re-scopes both settings objects to the transaction's website and reloads the cached values
    // from them. This must run before the override step below, which falls back to cenposSettings
    // values.
    if (parameter.WebsiteId.HasValue)
    {
      this.cenposSettings.OverrideCurrentWebsite(new Guid?(parameter.WebsiteId.Value));
      this.taxesSettings.OverrideCurrentWebsite(new Guid?(parameter.WebsiteId.Value));
      this.UserId = this.cenposSettings.UserId;
      this.Password = this.cenposSettings.Password;
      this.MerchantId = this.cenposSettings.MerchantId;
      this.EnableLevel3Data = this.cenposSettings.EnableLevel3Data;
    }
    // Per-call overrides take precedence over website settings; only UserId, Password and
    // MerchantId can be overridden.
    if (parameter.OverridePaymentGatewaySettings != null)
      this.OverrideSettingValues((IDictionary<string, string>) parameter.OverridePaymentGatewaySettings);
    TransactionalClient transactionalClient = new TransactionalClient();
    // Configured on the client before any request is built or sent, keyed on the transaction type.
    this.tokenExUtilities.SetUpTokenExIfNecessary<TransactionalWebService.Transactional>((ClientBase<TransactionalWebService.Transactional>) transactionalClient, parameter.TransactionType);
    SubmitTransactionResult transactionResult = new SubmitTransactionResult();
    // A null PaymentProfileId means the card comes in the parameter; otherwise the charge runs
    // against a stored token.
    if (parameter.PaymentProfileId == null)
    {
      ProcessCreditCardRequest cardRequest = this.GetCardRequest(parameter);
      // Blocks on the async call. A Result of 0 is the only success, a null AutorizationNumber
      // becomes an empty string, and ReferenceNumber is returned as ResponseToken and quoted in
      // the failure message.
      ProcessCreditCardResponse creditCardResponse = transactionalClient.ProcessCreditCardAsync(cardRequest).GetAwaiter().GetResult();
      transactionResult.Success = creditCardResponse.Result == (short) 0;
      transactionResult.ResponseNumber = creditCardResponse.AutorizationNumber ?? string.Empty;
      transactionResult.ResponseToken = creditCardResponse.ReferenceNumber;
      if (!transactionResult.Success)
        transactionResult.ResponseMessages.Add("Transaction Failed: " + creditCardResponse.Message + " Reference: " + creditCardResponse.ReferenceNumber);
      if (this.ConnectionIssueResponseCodes.Contains((int) creditCardResponse.Result))
        transactionResult.IsConnectionError = true;
    }
    else
    {
      ProcessCardRequest savedCardRequest = this.GetSavedCardRequest(parameter);
      ProcessCardResponse processCardResponse = transactionalClient.ProcessCardAsync(savedCardRequest).GetAwaiter().GetResult();
      transactionResult.Success = processCardResponse.Result == (short) 0;
      transactionResult.ResponseNumber = processCardResponse.AutorizationNumber ?? string.Empty;
      transactionResult.ResponseToken = processCardResponse.ReferenceNumber;
      if (!transactionResult.Success)
        transactionResult.ResponseMessages.Add("Transaction Failed: " + processCardResponse.Message + " Reference: " + processCardResponse.ReferenceNumber);
      if (this.ConnectionIssueResponseCodes.Contains((int) processCardResponse.Result))
        transactionResult.IsConnectionError = true;
    }
    // Runs on both branches after the result is built; the card number passed is null when the
    // parameter has no card.
    this.tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, transactionResult);
    return transactionResult;
  }

  /// <summary>
  /// Fetches every token for the customer number and picks the first one whose TokenId equals
  /// PaymentProfileId. When no token matches, Success stays true and PaymentProfile stays null, so
  /// callers have to check the profile and not only the flag.
  /// </summary>
  public override GetStoredPaymentProfileResult GetStoredPaymentProfile(
    GetStoredPaymentProfileParameter parameter)
  {
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GetTokenRequest getTokenRequest = new Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GetTokenRequest()
    {
      UserId = this.UserId,
      Password = this.Password,
      MerchantId = this.MerchantId,
      CustomerCode = parameter.CustomerNumber
    };
    TokensClient tokensClient = new TokensClient();
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GetTokenRequest request = getTokenRequest;
    GetTokenResponse tokenResponse = tokensClient.GetTokenAsync(request).GetAwaiter().GetResult();
    GetStoredPaymentProfileResult paymentProfileResult = new GetStoredPaymentProfileResult()
    {
      Success = tokenResponse.Result == (short) 0
    };
    if (!paymentProfileResult.Success)
    {
      paymentProfileResult.ResponseMessages.Add("Transaction Failed: " + tokenResponse.Message);
      return paymentProfileResult;
    }
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Token token = ((IEnumerable<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Token>) tokenResponse.Tokens).FirstOrDefault<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Token>((Func<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Token, bool>) (x => x.TokenId == parameter.PaymentProfileId));
    if (token == null)
      return paymentProfileResult;
    paymentProfileResult.PaymentProfile = new PaymentProfileDto()
    {
      PaymentProfileId = token.TokenId,
      Address1 = token.CustomerBillingAddress,
      PostalCode = token.CustomerZipCode
    };
    return paymentProfileResult;
  }

  /// <summary>
  /// Builds a card token from the parameter's card and bill-to address and adds it under the
  /// customer number. The card number and security code are routed through tokenExUtilities first.
  /// </summary>
  public override StorePaymentProfileResult StorePaymentProfile(
    StorePaymentProfileParameter parameter)
  {
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddCardTokenRequest addCardTokenRequest = new Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddCardTokenRequest()
    {
      UserId = this.UserId,
      MerchantId = this.MerchantId,
      Password = this.Password
    };
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddCardTokenRequest request = addCardTokenRequest;
    CardToken cardToken1 = new CardToken();
    cardToken1.CardNumber = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber);
    CardToken cardToken2 = cardToken1;
    int expirationMonth = parameter.CreditCard.ExpirationMonth;
    // Expiration is MMYY: month 3 and year 2027 give "03" + "27" = "0327". A four-digit year is
    // expected, because Substring(2) throws for a one-digit year and yields an empty YY for a
    // two-digit one.
    string str1 = expirationMonth.ToString("00");
    expirationMonth = parameter.CreditCard.ExpirationYear;
    string str2 = expirationMonth.ToString().Substring(2);
    cardToken2.CardExpirationDate = str1 + str2;
    cardToken1.CardVerificationNumber = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true);
    cardToken1.NameOnCard = parameter.CreditCard.CardHolderName;
    cardToken1.CardType = parameter.CreditCard.CardType;
    cardToken1.CustomerZipCode = parameter.BillToAddress.PostalCode;
    cardToken1.CustomerEmailAddress = parameter.BillToAddress.Email;
    cardToken1.CustomerBillingAddress = parameter.BillToAddress.Address1;
    cardToken1.CustomerCode = parameter.CustomerNumber;
    request.Token = cardToken1;
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddCardTokenRequest parameters = addCardTokenRequest;
    TokensClient client = new TokensClient();
    // SetUpTokenExIfNecessary is called with TransactionType.TokenRequest before the add call.
    this.tokenExUtilities.SetUpTokenExIfNecessary<Tokens>((ClientBase<Tokens>) client, TransactionType.TokenRequest);
    AddCardTokenResponse addCardTokenResponse = client.AddCardTokenAsync(parameters).GetAwaiter().GetResult();
    StorePaymentProfileResult paymentProfileResult = new StorePaymentProfileResult();
    short result = addCardTokenResponse.Result;
    int num;
    // Results 0, 3 and 606 all count as a stored profile; any other code fails and carries the
    // gateway message.
    switch (result)
    {
      case 0:
      case 3:
        num = 1;
        break;
      default:
        num = result == (short) 606 ? 1 : 0;
        break;
    }
    paymentProfileResult.Success = num != 0;
    StorePaymentProfileResult profileResult = paymentProfileResult;
    if (profileResult.Success)
    {
      // CustomerProfileId is the fixed dependency name, not a per-customer id. The returned token
      // id becomes PaymentProfileId, the value that GetStoredPaymentProfile,
      // RemoveStoredPaymentProfile and GetSavedCardRequest take back.
      profileResult.CustomerProfileId = "Cenpos";
      profileResult.PaymentProfileId = addCardTokenResponse.TokenId;
      profileResult.MaskedCardNumber = addCardTokenResponse.CardLastFourDigits;
    }
    else
      profileResult.ResponseMessages.Add("Transaction Failed: " + addCardTokenResponse.Message);
    return profileResult;
  }

  /// <summary>
  /// Deletes the token by id; only Result 0 counts as success.
  /// </summary>
  public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(
    RemoveStoredPaymentProfileParameter parameter)
  {
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteCardTokenRequest deleteCardTokenRequest = new Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteCardTokenRequest()
    {
      UserId = this.UserId,
      Password = this.Password,
      MerchantId = this.MerchantId,
      TokenId = parameter.PaymentProfileId
    };
    Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteCardTokenRequest request = deleteCardTokenRequest;
    TokensClient client = new TokensClient();
    // Using .Result instead of GetAwaiter().GetResult() means a failing call surfaces wrapped in
    // an AggregateException rather than as the original exception.
    DeleteCardTokenResponse result = client.DeleteCardTokenAsync(request).Result;
    RemoveStoredPaymentProfileResult paymentProfileResult = new RemoveStoredPaymentProfileResult()
    {
      Success = result.Result == (short) 0
    };
    if (!paymentProfileResult.Success)
      paymentProfileResult.ResponseMessages.Add("Transaction Failed: " + result.Message);
    return paymentProfileResult;
  }

  /// <summary>
  /// Maps the platform transaction type to the service's type string; any other value, such as
  /// TokenRequest, yields an empty string.
  /// </summary>
  protected virtual string GetTransactionType(TransactionType transactionType)
  {
    string transactionType1 = string.Empty;
    switch (transactionType)
    {
      case TransactionType.Authorize:
        transactionType1 = "Auth";
        break;
      case TransactionType.Settle:
        transactionType1 = "Sale";
        break;
      case TransactionType.Void:
        transactionType1 = "Void";
        break;
      case TransactionType.Refund:
        transactionType1 = "Refund";
        break;
      case TransactionType.Capture:
        transactionType1 = "SpecialForce";
        break;
    }
    return transactionType1;
  }

  /// <summary>
  /// Every request type carries the credentials, the mapped type and ReferenceNumber as
  /// InvoiceNumber; the switch then adds only what each type needs.
  /// </summary>
  protected virtual ProcessCreditCardRequest GetCardRequest(
    SubmitTransactionParameter parameter)
  {
    ProcessCreditCardRequest cardRequest1 = new ProcessCreditCardRequest()
    {
      UserId = this.UserId,
      Password = this.Password,
      MerchantId = this.MerchantId,
      TransactionType = this.GetTransactionType(parameter.TransactionType),
      InvoiceNumber = parameter.ReferenceNumber
    };
    switch (parameter.TransactionType)
    {
      // Capture and refund point at the earlier transaction through OriginalRequestToken and send
      // an amount, but no card data.
      case TransactionType.Capture:
      case TransactionType.Refund:
        cardRequest1.ReferenceNumber = parameter.OriginalRequestToken;
        cardRequest1.Amount = parameter.Amount;
        break;
      case TransactionType.Void:
        cardRequest1.ReferenceNumber = parameter.OriginalRequestToken;
        // Void sends only the last four digits, so "4111111111111111" gives "1111". A card number
        // shorter than four characters makes Substring throw.
        cardRequest1.CardLastFourDigits = parameter.CreditCard.CardNumber.Substring(parameter.CreditCard.CardNumber.Length - 4);
        break;
      // Authorize, Settle and any unlisted type send the full card and the bill-to address.
      default:
        cardRequest1.NameOnCard = parameter.CreditCard.CardHolderName;
        cardRequest1.Amount = parameter.Amount;
        cardRequest1.CardExpirationDate = parameter.CreditCard.ExpirationMonth.ToString("00") + parameter.CreditCard.ExpirationYear.ToString().Substring(2);
        cardRequest1.CardNumber = this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber);
        // With BypassCvv the CVV field is left null; otherwise the security code goes through
        // tokenExUtilities like the card number.
        cardRequest1.CardVerificationNumber = parameter.BypassCvv ? (string) null : this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true);
        cardRequest1.CurrencyCode = parameter.CurrencyCode;
        cardRequest1.CustomerBillingAddress = parameter.BillToAddress.Address1;
        cardRequest1.CustomerCity = parameter.BillToAddress.City;
        cardRequest1.CustomerEmailAddress = parameter.BillToAddress.Email;
        cardRequest1.CustomerPhone = parameter.BillToAddress.Phone;
        cardRequest1.CustomerState = parameter.BillToAddress.State;
        cardRequest1.CustomerZipCode = parameter.BillToAddress.PostalCode;
        cardRequest1.CustomerCode = parameter.CustomerNumber;
        // Tax is always sent as zero here; the VAT amount, when enabled, goes only into the Level
        // III header.
        cardRequest1.TaxAmount = Decimal.Zero;
        if (this.EnableLevel3Data)
        {
          // AddLevel3Data returns null when no order matches, which leaves InvoiceDetail null.
          cardRequest1.InvoiceDetail = this.AddLevel3Data(parameter);
          break;
        }
        break;
    }
    return cardRequest1;
  }

  /// <summary>
  /// Loads the order whose number equals the transaction ReferenceNumber and serializes a
  /// Level3Data header plus one product per order line to XML. It then reshapes the text into a
  /// single-line LevelIIIData fragment.
  /// </summary>
  private string AddLevel3Data(SubmitTransactionParameter parameter)
  {
    CustomerOrder cart = this.GetCart(this.unitOfWorkFactory.GetUnitOfWork(), parameter);
    if (cart == null)
      return (string) null;
    Level3Data level3Data = new Level3Data();
    XmlSerializer xmlSerializer = new XmlSerializer(((object) level3Data).GetType());
    Regex regex = new Regex("\\s+");
    StringWriter stringWriter = new StringWriter();
    ICollection<OrderLine> orderLines = cart.OrderLines;
    int index = 0;
    // Ship-to values come from the parameter, not from the loaded order's ShipTo. Orderdate is the
    // server's local date as a two-digit year, month and day.
    level3Data.Header = new Header()
    {
      Destinationcountrycode = parameter.ShipToAddress.Country,
      ShiptofromZIPcode = parameter.ShipToAddress.PostalCode,
      Orderdate = DateTime.Now.ToString("yyMMdd"),
      Freightshippingamount = cart.ShippingCharges,
      VATinvoicereferencenumber = string.Empty,
      CustomerCode = parameter.ErpNumber,
      Discountamount = Decimal.Zero,
      Dutyamount = Decimal.Zero
    };
    // Set only when VAT is enabled; it holds the local plus state tax of the order after
    // RoundCurrency.
    if (this.taxesSettings.IsVatEnabled())
      level3Data.Header.VATtaxamountrate = NumberHelper.RoundCurrency(cart.LocalTax + cart.StateTax);
    // The array is sized from Count and filled in enumeration order, so products follow the
    // collection order, while ItemSequenceNumber carries each line's Line value.
    level3Data.Products = new Level3.Product[orderLines.Count];
    foreach (OrderLine orderLine in (IEnumerable<OrderLine>) orderLines)
    {
      level3Data.Products[index] = new Level3.Product()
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
      ++index;
    }
    // A single empty note is always included.
    level3Data.Notes = new Note[1]{ new Note() };
    xmlSerializer.Serialize((TextWriter) stringWriter, (object) level3Data);
    // Every whitespace run is removed, including spaces inside values such as ItemDescription, so
    // "Blue Widget" is sent as "BlueWidget".
    string str = regex.Replace(stringWriter.ToString(), string.Empty);
    // Cutting at the first "<Header>" drops the XML declaration and the serializer's opening root
    // tag with its namespace attributes, and "<LevelIIIData>" takes their place. The closing tag
    // kept at the end is whatever the serializer wrote for the root.
    return "<LevelIIIData>" + str.Substring(str.IndexOf("<Header>"));
  }

  /// <summary>
  /// Reads the order without change tracking and eagerly loads ship-to with country, the placing
  /// user profile, and order lines with products. It logs a warning and returns null when no
  /// OrderNumber matches the ReferenceNumber.
  /// </summary>
  private CustomerOrder GetCart(
    IUnitOfWork unitOfWork,
    SubmitTransactionParameter parameter)
  {
    // Products have to be included because AddLevel3Data reads Unspsc and ErpNumber from each
    // line's product.
    CustomerOrder cart = unitOfWork.GetRepository<CustomerOrder>().GetTableAsNoTracking().Include<CustomerOrder, Customer>((System.Linq.Expressions.Expression<Func<CustomerOrder, Customer>>) (o => o.ShipTo)).ThenInclude<CustomerOrder, Customer, Country>((System.Linq.Expressions.Expression<Func<Customer, Country>>) (st => st.Country)).Include<CustomerOrder, UserProfile>((System.Linq.Expressions.Expression<Func<CustomerOrder, UserProfile>>) (o => o.PlacedByUserProfile)).Include<CustomerOrder, ICollection<OrderLine>>((System.Linq.Expressions.Expression<Func<CustomerOrder, ICollection<OrderLine>>>) (o => o.OrderLines)).ThenInclude<CustomerOrder, OrderLine, Jalnotec.Data.Entities.Product>((System.Linq.Expressions.Expression<Func<OrderLine, Jalnotec.Data.Entities.Product>>) (ol => ol.Product)).FirstOrDefault<CustomerOrder>((System.Linq.Expressions.Expression<Func<CustomerOrder, bool>>) (o => o.OrderNumber == parameter.ReferenceNumber));
    if (cart == null)
    {
      LogHelper.For((object) this).Warn((object) ("Cart for OrderNumber `" + parameter.ReferenceNumber + "` was not found."));
      return (CustomerOrder) null;
    }
    return cart;
  }

  /// <summary>
  /// Charges a stored token as "RecurringSale2", with the token id suffixed by the current
  /// MerchantId, so profile "T1" and merchant 42 give "T1|42". When CreditCard is null, both halves
  /// of the expiry are null and concatenate to an empty string.
  /// </summary>
  protected virtual ProcessCardRequest GetSavedCardRequest(
    SubmitTransactionParameter parameter)
  {
    return new ProcessCardRecurringSaleRequest()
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
  }

  /// <summary>
  /// Accepts only a concrete Dictionary and throws ArgumentException otherwise. Each of the three
  /// credentials takes the override when the key is present; otherwise it takes the current
  /// cenposSettings value, which after a website override is that website's value.
  /// </summary>
  protected override void OverrideSettingValues(IDictionary<string, string> settingValues)
  {
    if (!(settingValues is Dictionary<string, string>))
      throw new ArgumentException("settingValues is not Dictionary<string, string>");
    PaymentGatewaySettingsOverrideService settingsOverrideService = new PaymentGatewaySettingsOverrideService(settingValues as Dictionary<string, string>);
    this.UserId = settingsOverrideService.GetOverrideSettingValueIfExists("UserId", this.cenposSettings.UserId);
    this.Password = settingsOverrideService.GetOverrideSettingValueIfExists("Password", this.cenposSettings.Password);
    this.MerchantId = settingsOverrideService.GetOverrideSettingValueIfExists("MerchantId", this.cenposSettings.MerchantId);
  }
}
