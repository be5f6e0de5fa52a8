namespace Jalnotec.PaymentGateway.Cenpos.TransactionalWebService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RestaurantDetail", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class RestaurantDetail {
        
        private decimal AmountField;
        
        private string CashierField;
        
        private string CustomerCodeField;
        
        private string LastFourDigitsField;
        
        private string MerchantIdField;
        
        private System.Nullable<bool> ModifiedField;
        
        private long ReferenceNumberField;
        
        private int TableNumberField;
        
        private System.Nullable<decimal> TaxField;
        
        private decimal TipField;
        
        private System.DateTime TransactionDateField;
        
        private string TransactionTypeField;
        
        private string WaiterField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Cashier {
            get {
                return this.CashierField;
            }
            set {
                this.CashierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCode {
            get {
                return this.CustomerCodeField;
            }
            set {
                this.CustomerCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastFourDigits {
            get {
                return this.LastFourDigitsField;
            }
            set {
                this.LastFourDigitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantId {
            get {
                return this.MerchantIdField;
            }
            set {
                this.MerchantIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Modified {
            get {
                return this.ModifiedField;
            }
            set {
                this.ModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ReferenceNumber {
            get {
                return this.ReferenceNumberField;
            }
            set {
                this.ReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TableNumber {
            get {
                return this.TableNumberField;
            }
            set {
                this.TableNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Tax {
            get {
                return this.TaxField;
            }
            set {
                this.TaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Tip {
            get {
                return this.TipField;
            }
            set {
                this.TipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TransactionDate {
            get {
                return this.TransactionDateField;
            }
            set {
                this.TransactionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionType {
            get {
                return this.TransactionTypeField;
            }
            set {
                this.TransactionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waiter {
            get {
                return this.WaiterField;
            }
            set {
                this.WaiterField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdditionalInformationDetail", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class AdditionalInformationDetail {
        
        private decimal AmountField;
        
        private string AuthNumberField;
        
        private string CardTypeField;
        
        private System.Nullable<System.DateTime> DateField;
        
        private string Field1Field;
        
        private string Field2Field;
        
        private string Field3Field;
        
        private string Field4Field;
        
        private string IDField;
        
        private System.Nullable<int> ID_MerchantField;
        
        private string InvoiceNumberField;
        
        private string LastFourNumberField;
        
        private string MessageField;
        
        private string MessageTransacField;
        
        private System.Nullable<int> NameMerchantField;
        
        private string ProcessedTransactionTypeField;
        
        private System.Nullable<long> ReferenceNumberField;
        
        private int ResultField;
        
        private string ResultTransacField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthNumber {
            get {
                return this.AuthNumberField;
            }
            set {
                this.AuthNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType {
            get {
                return this.CardTypeField;
            }
            set {
                this.CardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Field1 {
            get {
                return this.Field1Field;
            }
            set {
                this.Field1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Field2 {
            get {
                return this.Field2Field;
            }
            set {
                this.Field2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Field3 {
            get {
                return this.Field3Field;
            }
            set {
                this.Field3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Field4 {
            get {
                return this.Field4Field;
            }
            set {
                this.Field4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ID_Merchant {
            get {
                return this.ID_MerchantField;
            }
            set {
                this.ID_MerchantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumber {
            get {
                return this.InvoiceNumberField;
            }
            set {
                this.InvoiceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastFourNumber {
            get {
                return this.LastFourNumberField;
            }
            set {
                this.LastFourNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageTransac {
            get {
                return this.MessageTransacField;
            }
            set {
                this.MessageTransacField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NameMerchant {
            get {
                return this.NameMerchantField;
            }
            set {
                this.NameMerchantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessedTransactionType {
            get {
                return this.ProcessedTransactionTypeField;
            }
            set {
                this.ProcessedTransactionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ReferenceNumber {
            get {
                return this.ReferenceNumberField;
            }
            set {
                this.ReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultTransac {
            get {
                return this.ResultTransacField;
            }
            set {
                this.ResultTransacField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FleetProductCode", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class FleetProductCode {
        
        private string DescriptionField;
        
        private string ProductCodeField;
        
        private string ProductTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                this.ProductCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductType {
            get {
                return this.ProductTypeField;
            }
            set {
                this.ProductTypeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class TransactionalClient : System.ServiceModel.ClientBase<TransactionalSync>, Transactional {

        public TransactionalClient() : 
                base(TransactionalClient.GetDefaultBinding(), TransactionalClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_Transactional.ToString();
        }

        public TransactionalClient(EndpointConfiguration endpointConfiguration) : 
                base(TransactionalClient.GetBindingForEndpoint(endpointConfiguration), TransactionalClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public TransactionalClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(TransactionalClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public TransactionalClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(TransactionalClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public TransactionalClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Threading.Tasks.Task<ProcessCardResponse> ProcessCardAsync(ProcessCardRequest request) {
            return base.Channel.ProcessCardAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessCreditCardResponse> ProcessCreditCardAsync(ProcessCreditCardRequest request) {
            return base.Channel.ProcessCreditCardAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessDebitCardResponse> ProcessDebitCardAsync(ProcessDebitCardRequest request) {
            return base.Channel.ProcessDebitCardAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessSignatureResponse> ProcessSignatureAsync(ProcessSignatureRequest request) {
            return base.Channel.ProcessSignatureAsync(request);
        }

        public System.Threading.Tasks.Task<GetCardTrxResponse> GetCardTrxAsync(GetCardTrxRequest request) {
            return base.Channel.GetCardTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetCardTrxResponse> GetCardTrx2Async(GetCardTrxRequest request) {
            return base.Channel.GetCardTrx2Async(request);
        }

        public System.Threading.Tasks.Task<ProcessSettlementResponse> ProcessSettlementAsync(ProcessSettlementRequest request) {
            return base.Channel.ProcessSettlementAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessSynchronizeResponse> ProcessSynchronizeAsync(ProcessSynchronizeRequest request) {
            return base.Channel.ProcessSynchronizeAsync(request);
        }

        public System.Threading.Tasks.Task<GetTrxResponse> GetTrxAsync(GetTrxRequest request) {
            return base.Channel.GetTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetTrxResponse> GetTrx2Async(GetTrxRequest request) {
            return base.Channel.GetTrx2Async(request);
        }

        public System.Threading.Tasks.Task<SendAuthFormEmailResponse> SendAuthFormEmailAsync(SendAuthFormEmailRequest request) {
            return base.Channel.SendAuthFormEmailAsync(request);
        }

        public System.Threading.Tasks.Task<SendEmailResponse> SendEmailAsync(SendEmailRequest request) {
            return base.Channel.SendEmailAsync(request);
        }

        public System.Threading.Tasks.Task<PendingInvoiceResponse> PendingInvoiceAsync(PendingInvoiceRequest request) {
            return base.Channel.PendingInvoiceAsync(request);
        }

        public System.Threading.Tasks.Task<GetEBPPInvoiceResponse> GetEBPPInvoiceAsync(GetEBPPInvoiceRequest request) {
            return base.Channel.GetEBPPInvoiceAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessEBPPMarkAsPaidResponse> ProcessEBPPMarkAsPaidAsync(ProcessEBPPMarkAsPaidRequest request) {
            return base.Channel.ProcessEBPPMarkAsPaidAsync(request);
        }

        public System.Threading.Tasks.Task<GetRestaurantTrxResponse> ProcessGetRestaurantTrxAsync(GetRestaurantTrxRequest request) {
            return base.Channel.ProcessGetRestaurantTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetAdditionalInformationTrxResponse> ProcessGetAdditionalInformationTrxAsync(GetAdditionalInformationTrxRequest request) {
            return base.Channel.ProcessGetAdditionalInformationTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetGenericLogIndustryProductsTrxResponse> ProcessGetGenericLogIndustryProductsTrxAsync(GetGenericLogIndustryProductsTrxRequest request) {
            return base.Channel.ProcessGetGenericLogIndustryProductsTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetLevelIIIInvoiceTrxResponse> ProcessGetLevelIIIInvoiceTrxAsync(GetLevelIIIInvoiceTrxRequest request) {
            return base.Channel.ProcessGetLevelIIIInvoiceTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetFleetCardInvoiceTrxResponse> ProcessGetFleetCardInvoiceTrxAsync(GetFleetCardInvoiceTrxRequest request) {
            return base.Channel.ProcessGetFleetCardInvoiceTrxAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessPayPalResponse> ProcessPayPalAsync(ProcessPayPalRequest request) {
            return base.Channel.ProcessPayPalAsync(request);
        }

        public System.Threading.Tasks.Task<ProcessCashResponse> ProcessCashAsync(ProcessCashRequest request) {
            return base.Channel.ProcessCashAsync(request);
        }

        public System.Threading.Tasks.Task<GetPayPalTrxResponse> GetPayPalTrxAsync(GetPayPalTrxRequest request) {
            return base.Channel.GetPayPalTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetRecurringTokenTypeResponse> GetRecurringTokenTypeAsync(GetRecurringTokenTypeRequest request) {
            return base.Channel.GetRecurringTokenTypeAsync(request);
        }

        public System.Threading.Tasks.Task<GetFleetProductCodeResponse> GetFleetProductCodesAsync(GetFleetProductCodeRequest request) {
            return base.Channel.GetFleetProductCodesAsync(request);
        }

        public System.Threading.Tasks.Task<GetDepositTrxResponse> GetDepositTrxAsync(GetDepositTrxRequest request) {
            return base.Channel.GetDepositTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetCashTrxResponse> GetCashTrxAsync(GetCashTrxRequest request) {
            return base.Channel.GetCashTrxAsync(request);
        }

        public System.Threading.Tasks.Task<GetDonationsResponse> GetDonationsTrxAsync(GetDonationsRequest request) {
            return base.Channel.GetDonationsTrxAsync(request);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Transactional)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Transactional)) {
                return new System.ServiceModel.EndpointAddress("https://ww3.cenpos.net/6/transact.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return TransactionalClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_Transactional);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return TransactionalClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_Transactional);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_Transactional,
        }
    }
}
