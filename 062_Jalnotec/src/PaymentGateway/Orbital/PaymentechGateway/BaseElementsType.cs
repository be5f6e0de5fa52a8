namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseElementsType", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class BaseElementsType
    {
        
        private string industryTypeField;
        
        private string cardBrandField;
        
        private string ccAccountNumField;
        
        private string encryptedPanField;

        private string encryptedPanMethodField;

        private string encryptedPanKeyField;

        private string encryptedPanPublicKeyFingerPrintField;

        private string encryptedPanHashField;

        private string ccExpField;
        
        private string ccCardVerifyPresenceIndField;
        
        private string ccCardVerifyNumField;
        
        private string ecpCheckRTField;
        
        private string ecpCheckDDAField;
        
        private string ecpBankAcctTypeField;
        
        private string ecpAuthMethodField;
        
        private string ecpDelvMethodField;
        
        private string avsZipField;
        
        private string avsAddress1Field;
        
        private string avsAddress2Field;
        
        private string avsCityField;
        
        private string avsStateField;
        
        private string avsNameField;
        
        private string avsCountryCodeField;
        
        private string avsPhoneField;
        
        private string avsDestNameField;
        
        private string avsDestAddress1Field;
        
        private string avsDestAddress2Field;
        
        private string avsDestCityField;
        
        private string avsDestStateField;
        
        private string avsDestZipField;
        
        private string avsDestCountryCodeField;
        
        private string avsDestPhoneNumField;
        
        private string useCustomerRefNumField;
        
        private string authenticationECIIndField;
        
        private string verifyByVisaCAVVField;
        
        private string verifyByVisaXIDField;
        
        private string orderIDField;
        
        private string amountField;
        
        private string commentsField;
        
        private string mcSecureCodeAAVField;
        
        private string retryTraceField;
        
        private string customerEmailField;
        
        private string euddBankSortCodeField;
        
        private string euddCountryCodeField;
        
        private string euddRibCodeField;
        
        private string euddBankBranchCodeField;
        
        private string euddIBANField;
        
        private string euddBICField;

        private string bmlCustomerIPField;

        private string bmlCustomerEmailField;

        private string bmlShippingCostField;

        private string bmlTNCVersionField;

        private string bmlCustomerRegistrationDateField;

        private string bmlCustomerTypeFlagField;

        private string bmlItemCategoryField;

        private string bmlPreapprovalInvitationNumField;

        private string bmlMerchantPromotionalCodeField;

        private string bmlCustomerBirthDateField;

        private string bmlCustomerSSNField;

        private string bmlCustomerAnnualIncomeField;

        private string bmlCustomerResidenceStatusField;

        private string bmlCustomerCheckingAccountField;

        private string bmlCustomerSavingsAccountField;

        private string bmlProductDeliveryTypeField;
        
        private string debitBillerReferenceNumberField;
        
        private string useStoredAAVIndField;
        
        private string ecpCheckSerialNumberField;
        
        private string ecpTerminalCityField;
        
        private string ecpTerminalStateField;
        
        private string ecpImageReferenceNumberField;

        private string customerAniField;

        private string avsPhoneTypeField;

        private string avsDestPhoneTypeField;

        private string customerIpAddressField;

        private string emailAddressSubtypeField;

        private string customerBrowserNameField;

        private string shippingMethodField;

        private string dwWalletIDField;

        private string dwSLIField;

        private string dwIncentiveIndField;

        private string digitalWalletTypeField;

        private string pieSubscriberIDField;

        private string pieFormatIDField;

        private string pieIntegrityCheckField;

        private string pieKeyIDField;

        private string piePhaseIDField;

        private string pieModeField;

        private string tokenTxnTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string industryType
        {
            get
            {
                return this.industryTypeField;
            }
            set
            {
                this.industryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string cardBrand
        {
            get
            {
                return this.cardBrandField;
            }
            set
            {
                this.cardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ccAccountNum
        {
            get
            {
                return this.ccAccountNumField;
            }
            set
            {
                this.ccAccountNumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
        public string encryptedPan
        {
            get
            {
                return this.encryptedPanField;
            }
            set
            {
                this.encryptedPanField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
        public string encryptedPanMethod
        {
            get
            {
                return this.encryptedPanMethodField;
            }
            set
            {
                this.encryptedPanMethodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 5)]
        public string encryptedPanKey
        {
            get
            {
                return this.encryptedPanKeyField;
            }
            set
            {
                this.encryptedPanKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 6)]
        public string encryptedPanPublicKeyFingerPrint
        {
            get
            {
                return this.encryptedPanPublicKeyFingerPrintField;
            }
            set
            {
                this.encryptedPanPublicKeyFingerPrintField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 7)]
        public string encryptedPanHash
        {
            get
            {
                return this.encryptedPanHashField;
            }
            set
            {
                this.encryptedPanHashField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string ccExp
        {
            get
            {
                return this.ccExpField;
            }
            set
            {
                this.ccExpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 9)]
        public string ccCardVerifyPresenceInd
        {
            get
            {
                return this.ccCardVerifyPresenceIndField;
            }
            set
            {
                this.ccCardVerifyPresenceIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string ccCardVerifyNum
        {
            get
            {
                return this.ccCardVerifyNumField;
            }
            set
            {
                this.ccCardVerifyNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string ecpCheckRT
        {
            get
            {
                return this.ecpCheckRTField;
            }
            set
            {
                this.ecpCheckRTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string ecpCheckDDA
        {
            get
            {
                return this.ecpCheckDDAField;
            }
            set
            {
                this.ecpCheckDDAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ecpBankAcctType
        {
            get
            {
                return this.ecpBankAcctTypeField;
            }
            set
            {
                this.ecpBankAcctTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ecpAuthMethod
        {
            get
            {
                return this.ecpAuthMethodField;
            }
            set
            {
                this.ecpAuthMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string ecpDelvMethod
        {
            get
            {
                return this.ecpDelvMethodField;
            }
            set
            {
                this.ecpDelvMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string avsZip
        {
            get
            {
                return this.avsZipField;
            }
            set
            {
                this.avsZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string avsAddress1
        {
            get
            {
                return this.avsAddress1Field;
            }
            set
            {
                this.avsAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string avsAddress2
        {
            get
            {
                return this.avsAddress2Field;
            }
            set
            {
                this.avsAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string avsCity
        {
            get
            {
                return this.avsCityField;
            }
            set
            {
                this.avsCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string avsState
        {
            get
            {
                return this.avsStateField;
            }
            set
            {
                this.avsStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string avsName
        {
            get
            {
                return this.avsNameField;
            }
            set
            {
                this.avsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string avsCountryCode
        {
            get
            {
                return this.avsCountryCodeField;
            }
            set
            {
                this.avsCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string avsPhone
        {
            get
            {
                return this.avsPhoneField;
            }
            set
            {
                this.avsPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string avsDestName
        {
            get
            {
                return this.avsDestNameField;
            }
            set
            {
                this.avsDestNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string avsDestAddress1
        {
            get
            {
                return this.avsDestAddress1Field;
            }
            set
            {
                this.avsDestAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string avsDestAddress2
        {
            get
            {
                return this.avsDestAddress2Field;
            }
            set
            {
                this.avsDestAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string avsDestCity
        {
            get
            {
                return this.avsDestCityField;
            }
            set
            {
                this.avsDestCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string avsDestState
        {
            get
            {
                return this.avsDestStateField;
            }
            set
            {
                this.avsDestStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string avsDestZip
        {
            get
            {
                return this.avsDestZipField;
            }
            set
            {
                this.avsDestZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string avsDestCountryCode
        {
            get
            {
                return this.avsDestCountryCodeField;
            }
            set
            {
                this.avsDestCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string avsDestPhoneNum
        {
            get
            {
                return this.avsDestPhoneNumField;
            }
            set
            {
                this.avsDestPhoneNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string useCustomerRefNum
        {
            get
            {
                return this.useCustomerRefNumField;
            }
            set
            {
                this.useCustomerRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string authenticationECIInd
        {
            get
            {
                return this.authenticationECIIndField;
            }
            set
            {
                this.authenticationECIIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string verifyByVisaCAVV
        {
            get
            {
                return this.verifyByVisaCAVVField;
            }
            set
            {
                this.verifyByVisaCAVVField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string verifyByVisaXID
        {
            get
            {
                return this.verifyByVisaXIDField;
            }
            set
            {
                this.verifyByVisaXIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string orderID
        {
            get
            {
                return this.orderIDField;
            }
            set
            {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string mcSecureCodeAAV
        {
            get
            {
                return this.mcSecureCodeAAVField;
            }
            set
            {
                this.mcSecureCodeAAVField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string retryTrace
        {
            get
            {
                return this.retryTraceField;
            }
            set
            {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string customerEmail
        {
            get
            {
                return this.customerEmailField;
            }
            set
            {
                this.customerEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string euddBankSortCode
        {
            get
            {
                return this.euddBankSortCodeField;
            }
            set
            {
                this.euddBankSortCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string euddCountryCode
        {
            get
            {
                return this.euddCountryCodeField;
            }
            set
            {
                this.euddCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string euddRibCode
        {
            get
            {
                return this.euddRibCodeField;
            }
            set
            {
                this.euddRibCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string euddBankBranchCode
        {
            get
            {
                return this.euddBankBranchCodeField;
            }
            set
            {
                this.euddBankBranchCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public string euddIBAN
        {
            get
            {
                return this.euddIBANField;
            }
            set
            {
                this.euddIBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public string euddBIC
        {
            get
            {
                return this.euddBICField;
            }
            set
            {
                this.euddBICField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 48)]
        public string bmlCustomerIP
        {
            get
            {
                return this.bmlCustomerIPField;
            }
            set
            {
                this.bmlCustomerIPField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 49)]
        public string bmlCustomerEmail
        {
            get
            {
                return this.bmlCustomerEmailField;
            }
            set
            {
                this.bmlCustomerEmailField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 50)]
        public string bmlShippingCost
        {
            get
            {
                return this.bmlShippingCostField;
            }
            set
            {
                this.bmlShippingCostField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 51)]
        public string bmlTNCVersion
        {
            get
            {
                return this.bmlTNCVersionField;
            }
            set
            {
                this.bmlTNCVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 52)]
        public string bmlCustomerRegistrationDate
        {
            get
            {
                return this.bmlCustomerRegistrationDateField;
            }
            set
            {
                this.bmlCustomerRegistrationDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 53)]
        public string bmlCustomerTypeFlag
        {
            get
            {
                return this.bmlCustomerTypeFlagField;
            }
            set
            {
                this.bmlCustomerTypeFlagField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 54)]
        public string bmlItemCategory
        {
            get
            {
                return this.bmlItemCategoryField;
            }
            set
            {
                this.bmlItemCategoryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 55)]
        public string bmlPreapprovalInvitationNum
        {
            get
            {
                return this.bmlPreapprovalInvitationNumField;
            }
            set
            {
                this.bmlPreapprovalInvitationNumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 56)]
        public string bmlMerchantPromotionalCode
        {
            get
            {
                return this.bmlMerchantPromotionalCodeField;
            }
            set
            {
                this.bmlMerchantPromotionalCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 57)]
        public string bmlCustomerBirthDate
        {
            get
            {
                return this.bmlCustomerBirthDateField;
            }
            set
            {
                this.bmlCustomerBirthDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 58)]
        public string bmlCustomerSSN
        {
            get
            {
                return this.bmlCustomerSSNField;
            }
            set
            {
                this.bmlCustomerSSNField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 59)]
        public string bmlCustomerAnnualIncome
        {
            get
            {
                return this.bmlCustomerAnnualIncomeField;
            }
            set
            {
                this.bmlCustomerAnnualIncomeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 60)]
        public string bmlCustomerResidenceStatus
        {
            get
            {
                return this.bmlCustomerResidenceStatusField;
            }
            set
            {
                this.bmlCustomerResidenceStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 61)]
        public string bmlCustomerCheckingAccount
        {
            get
            {
                return this.bmlCustomerCheckingAccountField;
            }
            set
            {
                this.bmlCustomerCheckingAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 62)]
        public string bmlCustomerSavingsAccount
        {
            get
            {
                return this.bmlCustomerSavingsAccountField;
            }
            set
            {
                this.bmlCustomerSavingsAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 63)]
        public string bmlProductDeliveryType
        {
            get
            {
                return this.bmlProductDeliveryTypeField;
            }
            set
            {
                this.bmlProductDeliveryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public string debitBillerReferenceNumber
        {
            get
            {
                return this.debitBillerReferenceNumberField;
            }
            set
            {
                this.debitBillerReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=65)]
        public string useStoredAAVInd
        {
            get
            {
                return this.useStoredAAVIndField;
            }
            set
            {
                this.useStoredAAVIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public string ecpCheckSerialNumber
        {
            get
            {
                return this.ecpCheckSerialNumberField;
            }
            set
            {
                this.ecpCheckSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=67)]
        public string ecpTerminalCity
        {
            get
            {
                return this.ecpTerminalCityField;
            }
            set
            {
                this.ecpTerminalCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public string ecpTerminalState
        {
            get
            {
                return this.ecpTerminalStateField;
            }
            set
            {
                this.ecpTerminalStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=69)]
        public string ecpImageReferenceNumber
        {
            get
            {
                return this.ecpImageReferenceNumberField;
            }
            set
            {
                this.ecpImageReferenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 70)]
        public string customerAni
        {
            get
            {
                return this.customerAniField;
            }
            set
            {
                this.customerAniField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 71)]
        public string avsPhoneType
        {
            get
            {
                return this.avsPhoneTypeField;
            }
            set
            {
                this.avsPhoneTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 72)]
        public string avsDestPhoneType
        {
            get
            {
                return this.avsDestPhoneTypeField;
            }
            set
            {
                this.avsDestPhoneTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 73)]
        public string customerIpAddress
        {
            get
            {
                return this.customerIpAddressField;
            }
            set
            {
                this.customerIpAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 74)]
        public string emailAddressSubtype
        {
            get
            {
                return this.emailAddressSubtypeField;
            }
            set
            {
                this.emailAddressSubtypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 75)]
        public string customerBrowserName
        {
            get
            {
                return this.customerBrowserNameField;
            }
            set
            {
                this.customerBrowserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 76)]
        public string shippingMethod
        {
            get
            {
                return this.shippingMethodField;
            }
            set
            {
                this.shippingMethodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 77)]
        public string dwWalletID
        {
            get
            {
                return this.dwWalletIDField;
            }
            set
            {
                this.dwWalletIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 78)]
        public string dwSLI
        {
            get
            {
                return this.dwSLIField;
            }
            set
            {
                this.dwSLIField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 79)]
        public string dwIncentiveInd
        {
            get
            {
                return this.dwIncentiveIndField;
            }
            set
            {
                this.dwIncentiveIndField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 80)]
        public string digitalWalletType
        {
            get
            {
                return this.digitalWalletTypeField;
            }
            set
            {
                this.digitalWalletTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 81)]
        public string pieSubscriberID
        {
            get
            {
                return this.pieSubscriberIDField;
            }
            set
            {
                this.pieSubscriberIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 82)]
        public string pieFormatID
        {
            get
            {
                return this.pieFormatIDField;
            }
            set
            {
                this.pieFormatIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 83)]
        public string pieIntegrityCheck
        {
            get
            {
                return this.pieIntegrityCheckField;
            }
            set
            {
                this.pieIntegrityCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 84)]
        public string pieKeyID
        {
            get
            {
                return this.pieKeyIDField;
            }
            set
            {
                this.pieKeyIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 85)]
        public string piePhaseID
        {
            get
            {
                return this.piePhaseIDField;
            }
            set
            {
                this.piePhaseIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 86)]
        public string pieMode
        {
            get
            {
                return this.pieModeField;
            }
            set
            {
                this.pieModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 87)]
        public string tokenTxnType
        {
            get
            {
                return this.tokenTxnTypeField;
            }
            set
            {
                this.tokenTxnTypeField = value;
            }
        }
    }
}
