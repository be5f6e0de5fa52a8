namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkForCapture2Element", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class MarkForCapture2Element
    {
        
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string orderIDField;
        
        private string amountField;
        
        private string taxIndField;
        
        private string taxAmountField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string txRefNumField;
        
        private string retryTraceField;
        
        private string pCardOrderIDField;
        
        private string pCardDestZipField;
        
        private string pCardDestNameField;
        
        private string pCardDestAddressField;
        
        private string pCardDestAddress2Field;
        
        private string pCardDestCityField;
        
        private string pCardDestStateCdField;
        
        private string amexTranAdvAddn1Field;
        
        private string amexTranAdvAddn2Field;
        
        private string amexTranAdvAddn3Field;
        
        private string amexTranAdvAddn4Field;
        
        private string pCard3FreightAmtField;
        
        private string pCard3DutyAmtField;
        
        private string pCard3DestCountryCdField;
        
        private string pCard3ShipFromZipField;
        
        private string pCard3DiscAmtField;
        
        private string pCard3VATtaxAmtField;
        
        private string pCard3VATtaxRateField;
        
        private string pCard3AltTaxIndField;
        
        private string pCard3AltTaxAmtField;
        
        private string pCard3LineItemCountField;
        
        private string pCard3InvoiceDiscTreatmentField;
        
        private string pCard3TaxTreatmentField;
        
        private string pCard3UniqueVATInvoiceRefNumField;
        
        private string pCard3FreightShipVATtaxAmtField;
        
        private string pCard3ShipVATRateField;
        
        private string pCardRequestorNameField;
        
        private string pCardLocalTaxRateField;
        
        private string pCardNationalTaxField;
        
        private string pCardPstTaxRegNumberField;
        
        private string pCardCustomerVatRegNumberField;
        
        private string pCardMerchantVatRegNumberField;
        
        private string pCardTotalTaxAmountField;
        
        private string pCardDtlTaxAmount1IndField;
        
        private string pCardDtlTaxAmount1Field;
        
        private string pCardDtlTaxAmount2IndField;
        
        private string pCardDtlTaxAmount2Field;
        
        private string pCardNationalTaxRateField;
        
        private string pCardLocalTaxAmountField;
        
        private string pCardCommodityCodeField;
        
        private PC3LineItemArray pCard3LineItemsField;
        
        private string pinlessDebitTotalShpmntField;
        
        private string digitalTokenCryptogramField;
        
        private string authenticationECIIndField;
        
        private string verifyByVisaXIDField;
        
        private string mcProgramProtocolField;
        
        private string mcDirectoryTransIDField;
        
        private string ucafIndField;
        
        private string scaTrustedMerchantField;
        
        private string scaSecureCorporatePaymentField;
        
        private string scaTransactionRiskAnalysisField;
        
        private string scaLowValuePaymentField;
        
        private string scaMerchantInitiatedTransactionField;
        
        private string scaRecurringPaymentField;
        
        private string scaDelegationField;
        
        private string softDescMercNameField;
        
        private string softDescProdDescField;
        
        private string softDescMercCityField;
        
        private string softDescMercPhoneField;
        
        private string softDescMercURLField;
        
        private string softDescMercEmailField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string orbitalConnectionUsername
        {
            get
            {
                return this.orbitalConnectionUsernameField;
            }
            set
            {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string orbitalConnectionPassword
        {
            get
            {
                return this.orbitalConnectionPasswordField;
            }
            set
            {
                this.orbitalConnectionPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string taxInd
        {
            get
            {
                return this.taxIndField;
            }
            set
            {
                this.taxIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string taxAmount
        {
            get
            {
                return this.taxAmountField;
            }
            set
            {
                this.taxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string merchantID
        {
            get
            {
                return this.merchantIDField;
            }
            set
            {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string terminalID
        {
            get
            {
                return this.terminalIDField;
            }
            set
            {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string txRefNum
        {
            get
            {
                return this.txRefNumField;
            }
            set
            {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string pCardOrderID
        {
            get
            {
                return this.pCardOrderIDField;
            }
            set
            {
                this.pCardOrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string pCardDestZip
        {
            get
            {
                return this.pCardDestZipField;
            }
            set
            {
                this.pCardDestZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string pCardDestName
        {
            get
            {
                return this.pCardDestNameField;
            }
            set
            {
                this.pCardDestNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string pCardDestAddress
        {
            get
            {
                return this.pCardDestAddressField;
            }
            set
            {
                this.pCardDestAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string pCardDestAddress2
        {
            get
            {
                return this.pCardDestAddress2Field;
            }
            set
            {
                this.pCardDestAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string pCardDestCity
        {
            get
            {
                return this.pCardDestCityField;
            }
            set
            {
                this.pCardDestCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string pCardDestStateCd
        {
            get
            {
                return this.pCardDestStateCdField;
            }
            set
            {
                this.pCardDestStateCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string amexTranAdvAddn1
        {
            get
            {
                return this.amexTranAdvAddn1Field;
            }
            set
            {
                this.amexTranAdvAddn1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string amexTranAdvAddn2
        {
            get
            {
                return this.amexTranAdvAddn2Field;
            }
            set
            {
                this.amexTranAdvAddn2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string amexTranAdvAddn3
        {
            get
            {
                return this.amexTranAdvAddn3Field;
            }
            set
            {
                this.amexTranAdvAddn3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string amexTranAdvAddn4
        {
            get
            {
                return this.amexTranAdvAddn4Field;
            }
            set
            {
                this.amexTranAdvAddn4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string pCard3FreightAmt
        {
            get
            {
                return this.pCard3FreightAmtField;
            }
            set
            {
                this.pCard3FreightAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string pCard3DutyAmt
        {
            get
            {
                return this.pCard3DutyAmtField;
            }
            set
            {
                this.pCard3DutyAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string pCard3DestCountryCd
        {
            get
            {
                return this.pCard3DestCountryCdField;
            }
            set
            {
                this.pCard3DestCountryCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string pCard3ShipFromZip
        {
            get
            {
                return this.pCard3ShipFromZipField;
            }
            set
            {
                this.pCard3ShipFromZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string pCard3DiscAmt
        {
            get
            {
                return this.pCard3DiscAmtField;
            }
            set
            {
                this.pCard3DiscAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string pCard3VATtaxAmt
        {
            get
            {
                return this.pCard3VATtaxAmtField;
            }
            set
            {
                this.pCard3VATtaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string pCard3VATtaxRate
        {
            get
            {
                return this.pCard3VATtaxRateField;
            }
            set
            {
                this.pCard3VATtaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string pCard3AltTaxInd
        {
            get
            {
                return this.pCard3AltTaxIndField;
            }
            set
            {
                this.pCard3AltTaxIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string pCard3AltTaxAmt
        {
            get
            {
                return this.pCard3AltTaxAmtField;
            }
            set
            {
                this.pCard3AltTaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string pCard3LineItemCount
        {
            get
            {
                return this.pCard3LineItemCountField;
            }
            set
            {
                this.pCard3LineItemCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string pCard3InvoiceDiscTreatment
        {
            get
            {
                return this.pCard3InvoiceDiscTreatmentField;
            }
            set
            {
                this.pCard3InvoiceDiscTreatmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string pCard3TaxTreatment
        {
            get
            {
                return this.pCard3TaxTreatmentField;
            }
            set
            {
                this.pCard3TaxTreatmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string pCard3UniqueVATInvoiceRefNum
        {
            get
            {
                return this.pCard3UniqueVATInvoiceRefNumField;
            }
            set
            {
                this.pCard3UniqueVATInvoiceRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string pCard3FreightShipVATtaxAmt
        {
            get
            {
                return this.pCard3FreightShipVATtaxAmtField;
            }
            set
            {
                this.pCard3FreightShipVATtaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string pCard3ShipVATRate
        {
            get
            {
                return this.pCard3ShipVATRateField;
            }
            set
            {
                this.pCard3ShipVATRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string pCardRequestorName
        {
            get
            {
                return this.pCardRequestorNameField;
            }
            set
            {
                this.pCardRequestorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string pCardLocalTaxRate
        {
            get
            {
                return this.pCardLocalTaxRateField;
            }
            set
            {
                this.pCardLocalTaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string pCardNationalTax
        {
            get
            {
                return this.pCardNationalTaxField;
            }
            set
            {
                this.pCardNationalTaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string pCardPstTaxRegNumber
        {
            get
            {
                return this.pCardPstTaxRegNumberField;
            }
            set
            {
                this.pCardPstTaxRegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string pCardCustomerVatRegNumber
        {
            get
            {
                return this.pCardCustomerVatRegNumberField;
            }
            set
            {
                this.pCardCustomerVatRegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string pCardMerchantVatRegNumber
        {
            get
            {
                return this.pCardMerchantVatRegNumberField;
            }
            set
            {
                this.pCardMerchantVatRegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string pCardTotalTaxAmount
        {
            get
            {
                return this.pCardTotalTaxAmountField;
            }
            set
            {
                this.pCardTotalTaxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string pCardDtlTaxAmount1Ind
        {
            get
            {
                return this.pCardDtlTaxAmount1IndField;
            }
            set
            {
                this.pCardDtlTaxAmount1IndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string pCardDtlTaxAmount1
        {
            get
            {
                return this.pCardDtlTaxAmount1Field;
            }
            set
            {
                this.pCardDtlTaxAmount1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public string pCardDtlTaxAmount2Ind
        {
            get
            {
                return this.pCardDtlTaxAmount2IndField;
            }
            set
            {
                this.pCardDtlTaxAmount2IndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public string pCardDtlTaxAmount2
        {
            get
            {
                return this.pCardDtlTaxAmount2Field;
            }
            set
            {
                this.pCardDtlTaxAmount2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public string pCardNationalTaxRate
        {
            get
            {
                return this.pCardNationalTaxRateField;
            }
            set
            {
                this.pCardNationalTaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public string pCardLocalTaxAmount
        {
            get
            {
                return this.pCardLocalTaxAmountField;
            }
            set
            {
                this.pCardLocalTaxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public string pCardCommodityCode
        {
            get
            {
                return this.pCardCommodityCodeField;
            }
            set
            {
                this.pCardCommodityCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=51)]
        public PC3LineItemArray pCard3LineItems
        {
            get
            {
                return this.pCard3LineItemsField;
            }
            set
            {
                this.pCard3LineItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=52)]
        public string pinlessDebitTotalShpmnt
        {
            get
            {
                return this.pinlessDebitTotalShpmntField;
            }
            set
            {
                this.pinlessDebitTotalShpmntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=53)]
        public string digitalTokenCryptogram
        {
            get
            {
                return this.digitalTokenCryptogramField;
            }
            set
            {
                this.digitalTokenCryptogramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=54)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=55)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=56)]
        public string mcProgramProtocol
        {
            get
            {
                return this.mcProgramProtocolField;
            }
            set
            {
                this.mcProgramProtocolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=57)]
        public string mcDirectoryTransID
        {
            get
            {
                return this.mcDirectoryTransIDField;
            }
            set
            {
                this.mcDirectoryTransIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=58)]
        public string ucafInd
        {
            get
            {
                return this.ucafIndField;
            }
            set
            {
                this.ucafIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=59)]
        public string scaTrustedMerchant
        {
            get
            {
                return this.scaTrustedMerchantField;
            }
            set
            {
                this.scaTrustedMerchantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public string scaSecureCorporatePayment
        {
            get
            {
                return this.scaSecureCorporatePaymentField;
            }
            set
            {
                this.scaSecureCorporatePaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public string scaTransactionRiskAnalysis
        {
            get
            {
                return this.scaTransactionRiskAnalysisField;
            }
            set
            {
                this.scaTransactionRiskAnalysisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=62)]
        public string scaLowValuePayment
        {
            get
            {
                return this.scaLowValuePaymentField;
            }
            set
            {
                this.scaLowValuePaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=63)]
        public string scaMerchantInitiatedTransaction
        {
            get
            {
                return this.scaMerchantInitiatedTransactionField;
            }
            set
            {
                this.scaMerchantInitiatedTransactionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public string scaRecurringPayment
        {
            get
            {
                return this.scaRecurringPaymentField;
            }
            set
            {
                this.scaRecurringPaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=65)]
        public string scaDelegation
        {
            get
            {
                return this.scaDelegationField;
            }
            set
            {
                this.scaDelegationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public string softDescMercName
        {
            get
            {
                return this.softDescMercNameField;
            }
            set
            {
                this.softDescMercNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=67)]
        public string softDescProdDesc
        {
            get
            {
                return this.softDescProdDescField;
            }
            set
            {
                this.softDescProdDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public string softDescMercCity
        {
            get
            {
                return this.softDescMercCityField;
            }
            set
            {
                this.softDescMercCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=69)]
        public string softDescMercPhone
        {
            get
            {
                return this.softDescMercPhoneField;
            }
            set
            {
                this.softDescMercPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=70)]
        public string softDescMercURL
        {
            get
            {
                return this.softDescMercURLField;
            }
            set
            {
                this.softDescMercURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=71)]
        public string softDescMercEmail
        {
            get
            {
                return this.softDescMercEmailField;
            }
            set
            {
                this.softDescMercEmailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkForCaptureResponse2Element", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class MarkForCaptureResponse2Element
    {
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string orderIDField;
        
        private string txRefNumField;
        
        private string txRefIdxField;
        
        private string splitTxRefIdxField;
        
        private string amountField;
        
        private string respDateTimeField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        private string approvalStatusField;
        
        private string respCodeField;
        
        private string avsRespCodeField;
        
        private string authorizationCodeField;
        
        private string respCodeMessageField;
        
        private string hostRespCodeField;
        
        private string hostAVSRespCodeField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
        private string lastRetryDateField;
        
        private string pymtBrandAuthResponseCodeField;
        
        private string pymtBrandResponseCodeCategoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string merchantID
        {
            get
            {
                return this.merchantIDField;
            }
            set
            {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string terminalID
        {
            get
            {
                return this.terminalIDField;
            }
            set
            {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string txRefNum
        {
            get
            {
                return this.txRefNumField;
            }
            set
            {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string txRefIdx
        {
            get
            {
                return this.txRefIdxField;
            }
            set
            {
                this.txRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string splitTxRefIdx
        {
            get
            {
                return this.splitTxRefIdxField;
            }
            set
            {
                this.splitTxRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string respDateTime
        {
            get
            {
                return this.respDateTimeField;
            }
            set
            {
                this.respDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string procStatus
        {
            get
            {
                return this.procStatusField;
            }
            set
            {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
        public string procStatusMessage
        {
            get
            {
                return this.procStatusMessageField;
            }
            set
            {
                this.procStatusMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public string approvalStatus
        {
            get
            {
                return this.approvalStatusField;
            }
            set
            {
                this.approvalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=12)]
        public string respCode
        {
            get
            {
                return this.respCodeField;
            }
            set
            {
                this.respCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=13)]
        public string avsRespCode
        {
            get
            {
                return this.avsRespCodeField;
            }
            set
            {
                this.avsRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=14)]
        public string authorizationCode
        {
            get
            {
                return this.authorizationCodeField;
            }
            set
            {
                this.authorizationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=15)]
        public string respCodeMessage
        {
            get
            {
                return this.respCodeMessageField;
            }
            set
            {
                this.respCodeMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=16)]
        public string hostRespCode
        {
            get
            {
                return this.hostRespCodeField;
            }
            set
            {
                this.hostRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=17)]
        public string hostAVSRespCode
        {
            get
            {
                return this.hostAVSRespCodeField;
            }
            set
            {
                this.hostAVSRespCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=18)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=19)]
        public string retryAttempCount
        {
            get
            {
                return this.retryAttempCountField;
            }
            set
            {
                this.retryAttempCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=20)]
        public string lastRetryDate
        {
            get
            {
                return this.lastRetryDateField;
            }
            set
            {
                this.lastRetryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string pymtBrandAuthResponseCode
        {
            get
            {
                return this.pymtBrandAuthResponseCodeField;
            }
            set
            {
                this.pymtBrandAuthResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string pymtBrandResponseCodeCategory
        {
            get
            {
                return this.pymtBrandResponseCodeCategoryField;
            }
            set
            {
                this.pymtBrandResponseCodeCategoryField = value;
            }
        }
    }
}
