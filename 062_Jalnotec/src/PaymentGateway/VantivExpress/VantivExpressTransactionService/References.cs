using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class Credentials
  {
    private string accountIDField;
    private string accountTokenField;
    private string acceptorIDField;
    private string newAccountTokenField;

    [XmlElement(Order = 0)]
    public string AccountID
    {
      get
      {
        return this.accountIDField;
      }
      set
      {
        this.accountIDField = value;
      }
    }

    [XmlElement(Order = 1)]
    public string AccountToken
    {
      get
      {
        return this.accountTokenField;
      }
      set
      {
        this.accountTokenField = value;
      }
    }

    [XmlElement(Order = 2)]
    public string AcceptorID
    {
      get
      {
        return this.acceptorIDField;
      }
      set
      {
        this.acceptorIDField = value;
      }
    }

    [XmlElement(Order = 3)]
    public string NewAccountToken
    {
      get
      {
        return this.newAccountTokenField;
      }
      set
      {
        this.newAccountTokenField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class EBT
  {
    private string eBTTypeIndexField;
    private string voucherNumberField;

    [XmlElement(Order = 0)]
    public string EBTTypeIndex
    {
      get
      {
        return this.eBTTypeIndexField;
      }
      set
      {
        this.eBTTypeIndexField = value;
      }
    }

    [XmlElement(Order = 1)]
    public string VoucherNumber
    {
      get
      {
        return this.voucherNumberField;
      }
      set
      {
        this.voucherNumberField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class Identification
  {
    private string taxIDNumberField;
    private string driversLicenseNumberField;
    private string driversLicenseStateField;
    private string birthDateField;

    [XmlElement(Order = 0)]
    public string TaxIDNumber
    {
      get
      {
        return this.taxIDNumberField;
      }
      set
      {
        this.taxIDNumberField = value;
      }
    }

    [XmlElement(Order = 1)]
    public string DriversLicenseNumber
    {
      get
      {
        return this.driversLicenseNumberField;
      }
      set
      {
        this.driversLicenseNumberField = value;
      }
    }

    [XmlElement(Order = 2)]
    public string DriversLicenseState
    {
      get
      {
        return this.driversLicenseStateField;
      }
      set
      {
        this.driversLicenseStateField = value;
      }
    }

    [XmlElement(Order = 3)]
    public string BirthDate
    {
      get
      {
        return this.birthDateField;
      }
      set
      {
        this.birthDateField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class Token
  {
    private string tokenIDField;
    private TokenProvider tokenProviderField;
    private string vaultIDField;
    private string tokenOptionsField;
    private string tAProviderIDField;

    [XmlElement(Order = 0)]
    public string TokenID
    {
      get
      {
        return this.tokenIDField;
      }
      set
      {
        this.tokenIDField = value;
      }
    }

    [XmlElement(Order = 1)]
    public TokenProvider TokenProvider
    {
      get
      {
        return this.tokenProviderField;
      }
      set
      {
        this.tokenProviderField = value;
      }
    }

    [XmlElement(Order = 2)]
    public string VaultID
    {
      get
      {
        return this.vaultIDField;
      }
      set
      {
        this.vaultIDField = value;
      }
    }

    [XmlElement(Order = 3)]
    public string TokenOptions
    {
      get
      {
        return this.tokenOptionsField;
      }
      set
      {
        this.tokenOptionsField = value;
      }
    }

    [XmlElement(Order = 4)]
    public string TAProviderID
    {
      get
      {
        return this.tAProviderIDField;
      }
      set
      {
        this.tAProviderIDField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class EnhancedBIN
  {
    private string statusField;
    private string debitCardField;
    private string checkCardField;
    private string creditCardField;
    private string giftCardField;
    private string commercialCardField;
    private string fleetCardField;
    private string prepaidCardField;
    private string hSAFSACardField;
    private string pINLessBillPayField;
    private string eBTField;
    private string wICField;
    private string internationalBINField;
    private string durbinBINRegulationField;

    [XmlElement(Order = 0)]
    public string Status
    {
      get
      {
        return this.statusField;
      }
      set
      {
        this.statusField = value;
      }
    }

    [XmlElement(Order = 1)]
    public string DebitCard
    {
      get
      {
        return this.debitCardField;
      }
      set
      {
        this.debitCardField = value;
      }
    }

    [XmlElement(Order = 2)]
    public string CheckCard
    {
      get
      {
        return this.checkCardField;
      }
      set
      {
        this.checkCardField = value;
      }
    }

    [XmlElement(Order = 3)]
    public string CreditCard
    {
      get
      {
        return this.creditCardField;
      }
      set
      {
        this.creditCardField = value;
      }
    }

    [XmlElement(Order = 4)]
    public string GiftCard
    {
      get
      {
        return this.giftCardField;
      }
      set
      {
        this.giftCardField = value;
      }
    }

    [XmlElement(Order = 5)]
    public string CommercialCard
    {
      get
      {
        return this.commercialCardField;
      }
      set
      {
        this.commercialCardField = value;
      }
    }

    [XmlElement(Order = 6)]
    public string FleetCard
    {
      get
      {
        return this.fleetCardField;
      }
      set
      {
        this.fleetCardField = value;
      }
    }

    [XmlElement(Order = 7)]
    public string PrepaidCard
    {
      get
      {
        return this.prepaidCardField;
      }
      set
      {
        this.prepaidCardField = value;
      }
    }

    [XmlElement(Order = 8)]
    public string HSAFSACard
    {
      get
      {
        return this.hSAFSACardField;
      }
      set
      {
        this.hSAFSACardField = value;
      }
    }

    [XmlElement(Order = 9)]
    public string PINLessBillPay
    {
      get
      {
        return this.pINLessBillPayField;
      }
      set
      {
        this.pINLessBillPayField = value;
      }
    }

    [XmlElement(Order = 10)]
    public string EBT
    {
      get
      {
        return this.eBTField;
      }
      set
      {
        this.eBTField = value;
      }
    }

    [XmlElement(Order = 11)]
    public string WIC
    {
      get
      {
        return this.wICField;
      }
      set
      {
        this.wICField = value;
      }
    }

    [XmlElement(Order = 12)]
    public string InternationalBIN
    {
      get
      {
        return this.internationalBINField;
      }
      set
      {
        this.internationalBINField = value;
      }
    }

    [XmlElement(Order = 13)]
    public string DurbinBINRegulation
    {
      get
      {
        return this.durbinBINRegulationField;
      }
      set
      {
        this.durbinBINRegulationField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class BIN
  {
    private string bINTypeCodeField;
    private string bINTypeValueField;
    private string bINDecoratorField;

    [XmlElement(Order = 0)]
    public string BINTypeCode
    {
      get
      {
        return this.bINTypeCodeField;
      }
      set
      {
        this.bINTypeCodeField = value;
      }
    }

    [XmlElement(Order = 1)]
    public string BINTypeValue
    {
      get
      {
        return this.bINTypeValueField;
      }
      set
      {
        this.bINTypeValueField = value;
      }
    }

    [XmlElement(Order = 2)]
    public string BINDecorator
    {
      get
      {
        return this.bINDecoratorField;
      }
      set
      {
        this.bINDecoratorField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class Lodging
  {
    private string lodgingAgreementNumberField;
    private string lodgingCheckInDateField;
    private string lodgingCheckOutDateField;
    private string lodgingRoomAmountField;
    private string lodgingRoomTaxField;
    private string lodgingNoShowIndicatorField;
    private string lodgingDurationField;
    private string lodgingCustomerNameField;
    private string lodgingClientCodeField;
    private string lodgingExtraChargesDetailField;
    private string lodgingExtraChargesAmountsField;
    private LodgingPrestigiousPropertyCode lodgingPrestigiousPropertyCodeField;
    private LodgingSpecialProgramCode lodgingSpecialProgramCodeField;
    private LodgingChargeType lodgingChargeTypeField;

    [XmlElement(Order = 0)]
    public string LodgingAgreementNumber
    {
      get
      {
        return this.lodgingAgreementNumberField;
      }
      set
      {
        this.lodgingAgreementNumberField = value;
      }
    }

    [XmlElement(Order = 1)]
    public string LodgingCheckInDate
    {
      get
      {
        return this.lodgingCheckInDateField;
      }
      set
      {
        this.lodgingCheckInDateField = value;
      }
    }

    [XmlElement(Order = 2)]
    public string LodgingCheckOutDate
    {
      get
      {
        return this.lodgingCheckOutDateField;
      }
      set
      {
        this.lodgingCheckOutDateField = value;
      }
    }

    [XmlElement(Order = 3)]
    public string LodgingRoomAmount
    {
      get
      {
        return this.lodgingRoomAmountField;
      }
      set
      {
        this.lodgingRoomAmountField = value;
      }
    }

    [XmlElement(Order = 4)]
    public string LodgingRoomTax
    {
      get
      {
        return this.lodgingRoomTaxField;
      }
      set
      {
        this.lodgingRoomTaxField = value;
      }
    }

    [XmlElement(Order = 5)]
    public string LodgingNoShowIndicator
    {
      get
      {
        return this.lodgingNoShowIndicatorField;
      }
      set
      {
        this.lodgingNoShowIndicatorField = value;
      }
    }

    [XmlElement(Order = 6)]
    public string LodgingDuration
    {
      get
      {
        return this.lodgingDurationField;
      }
      set
      {
        this.lodgingDurationField = value;
      }
    }

    [XmlElement(Order = 7)]
    public string LodgingCustomerName
    {
      get
      {
        return this.lodgingCustomerNameField;
      }
      set
      {
        this.lodgingCustomerNameField = value;
      }
    }

    [XmlElement(Order = 8)]
    public string LodgingClientCode
    {
      get
      {
        return this.lodgingClientCodeField;
      }
      set
      {
        this.lodgingClientCodeField = value;
      }
    }

    [XmlElement(Order = 9)]
    public string LodgingExtraChargesDetail
    {
      get
      {
        return this.lodgingExtraChargesDetailField;
      }
      set
      {
        this.lodgingExtraChargesDetailField = value;
      }
    }

    [XmlElement(Order = 10)]
    public string LodgingExtraChargesAmounts
    {
      get
      {
        return this.lodgingExtraChargesAmountsField;
      }
      set
      {
        this.lodgingExtraChargesAmountsField = value;
      }
    }

    [XmlElement(Order = 11)]
    public LodgingPrestigiousPropertyCode LodgingPrestigiousPropertyCode
    {
      get
      {
        return this.lodgingPrestigiousPropertyCodeField;
      }
      set
      {
        this.lodgingPrestigiousPropertyCodeField = value;
      }
    }

    [XmlElement(Order = 12)]
    public LodgingSpecialProgramCode LodgingSpecialProgramCode
    {
      get
      {
        return this.lodgingSpecialProgramCodeField;
      }
      set
      {
        this.lodgingSpecialProgramCodeField = value;
      }
    }

    [XmlElement(Order = 13)]
    public LodgingChargeType LodgingChargeType
    {
      get
      {
        return this.lodgingChargeTypeField;
      }
      set
      {
        this.lodgingChargeTypeField = value;
      }
    }
  }

  [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [DebuggerStepThrough]
  [XmlType(Namespace = "https://transaction.elementexpress.com")]
  public class Healthcare
  {
    private BooleanType healthcareFlagField;
    private HealthcareAccountType healthcareFirstAccountTypeField;
    private HealthcareAmountType healthcareFirstAmountTypeField;
    private string healthcareFirstCurrencyCodeField;
    private AmountSign healthcareFirstAmountSignField;
    private string healthcareFirstAmountField;
    private HealthcareAccountType healthcareSecondAccountTypeField;
    private HealthcareAmountType healthcareSecondAmountTypeField;
    private string healthcareSecondCurrencyCodeField;
    private AmountSign healthcareSecondAmountSignField;
    private string healthcareSecondAmountField;
    private HealthcareAccountType healthcareThirdAccountTypeField;
    private HealthcareAmountType healthcareThirdAmountTypeField;
    private string healthcareThirdCurrencyCodeField;
    private AmountSign healthcareThirdAmountSignField;
    private string healthcareThirdAmountField;
    private HealthcareAccountType healthcareFourthAccountTypeField;
    private HealthcareAmountType healthcareFourthAmountTypeField;
    private string healthcareFourthCurrencyCodeField;
    private AmountSign healthcareFourthAmountSignField;
    private string healthcareFourthAmountField;

    [XmlElement(Order = 0)]
    public BooleanType HealthcareFlag
    {
      get
      {
        return this.healthcareFlagField;
      }
      set
      {
        this.healthcareFlagField = value;
      }
    }

    [XmlElement(Order = 1)]
    public HealthcareAccountType HealthcareFirstAccountType
    {
      get
      {
        return this.healthcareFirstAccountTypeField;
      }
      set
      {
        this.healthcareFirstAccountTypeField = value;
      }
    }

    [XmlElement(Order = 2)]
    public HealthcareAmountType HealthcareFirstAmountType
    {
      get
      {
        return this.healthcareFirstAmountTypeField;
      }
      set
      {
        this.healthcareFirstAmountTypeField = value;
      }
    }

    [XmlElement(Order = 3)]
    public string HealthcareFirstCurrencyCode
    {
      get
      {
        return this.healthcareFirstCurrencyCodeField;
      }
      set
      {
        this.healthcareFirstCurrencyCodeField = value;
      }
    }

    [XmlElement(Order = 4)]
    public AmountSign HealthcareFirstAmountSign
    {
      get
      {
        return this.healthcareFirstAmountSignField;
      }
      set
      {
        this.healthcareFirstAmountSignField = value;
      }
    }

    [XmlElement(Order = 5)]
    public string HealthcareFirstAmount
    {
      get
      {
        return this.healthcareFirstAmountField;
      }
      set
      {
        this.healthcareFirstAmountField = value;
      }
    }

    [XmlElement(Order = 6)]
    public HealthcareAccountType HealthcareSecondAccountType
    {
      get
      {
        return this.healthcareSecondAccountTypeField;
      }
      set
      {
        this.healthcareSecondAccountTypeField = value;
      }
    }

    [XmlElement(Order = 7)]
    public HealthcareAmountType HealthcareSecondAmountType
    {
      get
      {
        return this.healthcareSecondAmountTypeField;
      }
      set
      {
        this.healthcareSecondAmountTypeField = value;
      }
    }

    [XmlElement(Order = 8)]
    public string HealthcareSecondCurrencyCode
    {
      get
      {
        return this.healthcareSecondCurrencyCodeField;
      }
      set
      {
        this.healthcareSecondCurrencyCodeField = value;
      }
    }

    [XmlElement(Order = 9)]
    public AmountSign HealthcareSecondAmountSign
    {
      get
      {
        return this.healthcareSecondAmountSignField;
      }
      set
      {
        this.healthcareSecondAmountSignField = value;
      }
    }

    [XmlElement(Order = 10)]
    public string HealthcareSecondAmount
    {
      get
      {
        return this.healthcareSecondAmountField;
      }
      set
      {
        this.healthcareSecondAmountField = value;
      }
    }

    [XmlElement(Order = 11)]
    public HealthcareAccountType HealthcareThirdAccountType
    {
      get
      {
        return this.healthcareThirdAccountTypeField;
      }
      set
      {
        this.healthcareThirdAccountTypeField = value;
      }
    }

    [XmlElement(Order = 12)]
    public HealthcareAmountType HealthcareThirdAmountType
    {
      get
      {
        return this.healthcareThirdAmountTypeField;
      }
      set
      {
        this.healthcareThirdAmountTypeField = value;
      }
    }

    [XmlElement(Order = 13)]
    public string HealthcareThirdCurrencyCode
    {
      get
      {
        return this.healthcareThirdCurrencyCodeField;
      }
      set
      {
        this.healthcareThirdCurrencyCodeField = value;
      }
    }

    [XmlElement(Order = 14)]
    public AmountSign HealthcareThirdAmountSign
    {
      get
      {
        return this.healthcareThirdAmountSignField;
      }
      set
      {
        this.healthcareThirdAmountSignField = value;
      }
    }

    [XmlElement(Order = 15)]
    public string HealthcareThirdAmount
    {
      get
      {
        return this.healthcareThirdAmountField;
      }
      set
      {
        this.healthcareThirdAmountField = value;
      }
    }

    [XmlElement(Order = 16)]
    public HealthcareAccountType HealthcareFourthAccountType
    {
      get
      {
        return this.healthcareFourthAccountTypeField;
      }
      set
      {
        this.healthcareFourthAccountTypeField = value;
      }
    }

    [XmlElement(Order = 17)]
    public HealthcareAmountType HealthcareFourthAmountType
    {
      get
      {
        return this.healthcareFourthAmountTypeField;
      }
      set
      {
        this.healthcareFourthAmountTypeField = value;
      }
    }

    [XmlElement(Order = 18)]
    public string HealthcareFourthCurrencyCode
    {
      get
      {
        return this.healthcareFourthCurrencyCodeField;
      }
      set
      {
        this.healthcareFourthCurrencyCodeField = value;
      }
    }

    [XmlElement(Order = 19)]
    public AmountSign HealthcareFourthAmountSign
    {
      get
      {
        return this.healthcareFourthAmountSignField;
      }
      set
      {
        this.healthcareFourthAmountSignField = value;
      }
    }

    [XmlElement(Order = 20)]
    public string HealthcareFourthAmount
    {
      get
      {
        return this.healthcareFourthAmountField;
      }
      set
      {
        this.healthcareFourthAmountField = value;
      }
    }
  }
}
