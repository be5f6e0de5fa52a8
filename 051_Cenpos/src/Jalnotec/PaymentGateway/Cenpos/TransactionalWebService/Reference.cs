namespace Jalnotec.PaymentGateway.Cenpos.TransactionalWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualTerminalWebServiceRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTe" +
        "rminal.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecureVirtualTerminalWebServiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCreditCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessRecurringSaleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessDebitCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessSignatureRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCardTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessSettlementRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessSynchronizeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SendAuthFormEmailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SendEmailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PendingInvoiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetEBPPInvoiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessEBPPMarkAsPaidRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRestaurantTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetAdditionalInformationTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetGenericLogIndustryProductsTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLevelIIIInvoiceTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetFleetCardInvoiceTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessPayPalRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCashRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetPayPalTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRecurringTokenTypeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetFleetProductCodeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDepositTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCashTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDonationsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCardRecurringSaleRequest))]
    public partial class VirtualTerminalWebServiceRequest {
        private int MerchantIdField;
        
        private string PasswordField;
        
        private string UserIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MerchantId {
            get {
                return this.MerchantIdField;
            }
            set {
                this.MerchantIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecureVirtualTerminalWebServiceRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTe" +
        "rminal.v6.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCreditCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessRecurringSaleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessDebitCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessSignatureRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCardTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessSettlementRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessSynchronizeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SendAuthFormEmailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SendEmailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PendingInvoiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetEBPPInvoiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessEBPPMarkAsPaidRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRestaurantTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetAdditionalInformationTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetGenericLogIndustryProductsTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLevelIIIInvoiceTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetFleetCardInvoiceTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessPayPalRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCashRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetPayPalTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRecurringTokenTypeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetFleetProductCodeRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDepositTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCashTrxRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDonationsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCardRecurringSaleRequest))]
    public partial class SecureVirtualTerminalWebServiceRequest : Jalnotec.PaymentGateway.Cenpos.TransactionalWebService.VirtualTerminalWebServiceRequest {
        
        private string GeoLocationInformationField;
        
        private string IMEIField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeoLocationInformation {
            get {
                return this.GeoLocationInformationField;
            }
            set {
                this.GeoLocationInformationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
    }
}
