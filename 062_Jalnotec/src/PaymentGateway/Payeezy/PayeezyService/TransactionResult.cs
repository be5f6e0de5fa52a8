namespace Jalnotec.PaymentGateway.Payeezy.PayeezyService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [SoapTypeAttribute(Namespace="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/encodedTypes")]
    public class TransactionResult : Transaction
    {
        
        private bool transaction_ErrorField;

        private bool transaction_ApprovedField;

        private string eXact_Resp_CodeField;

        private string eXact_MessageField;

        private string bank_Resp_CodeField;

        private string bank_MessageField;

        private string bank_Resp_Code_2Field;

        private string sequenceNoField;

        private string aVSField;

        private string cVV2Field;

        private string retrieval_Ref_NoField;

        private string cAVV_ResponseField;

        private string amountRequestedField;

        private string merchantNameField;

        private string merchantAddressField;

        private string merchantCityField;

        private string merchantProvinceField;

        private string merchantCountryField;

        private string merchantPostalField;

        private string merchantURLField;

        private string currentBalanceField;

        private string previousBalanceField;

        private string cTRField;

        public bool Transaction_Error {
            get {
                return this.transaction_ErrorField;
            }
            set {
                this.transaction_ErrorField = value;
            }
        }

        public bool Transaction_Approved {
            get {
                return this.transaction_ApprovedField;
            }
            set {
                this.transaction_ApprovedField = value;
            }
        }

        public string EXact_Resp_Code {
            get {
                return this.eXact_Resp_CodeField;
            }
            set {
                this.eXact_Resp_CodeField = value;
            }
        }

        public string EXact_Message {
            get {
                return this.eXact_MessageField;
            }
            set {
                this.eXact_MessageField = value;
            }
        }

        public string Bank_Resp_Code {
            get {
                return this.bank_Resp_CodeField;
            }
            set {
                this.bank_Resp_CodeField = value;
            }
        }

        public string Bank_Message {
            get {
                return this.bank_MessageField;
            }
            set {
                this.bank_MessageField = value;
            }
        }

        public string Bank_Resp_Code_2 {
            get {
                return this.bank_Resp_Code_2Field;
            }
            set {
                this.bank_Resp_Code_2Field = value;
            }
        }

        public string SequenceNo {
            get {
                return this.sequenceNoField;
            }
            set {
                this.sequenceNoField = value;
            }
        }

        public string AVS {
            get {
                return this.aVSField;
            }
            set {
                this.aVSField = value;
            }
        }

        public string CVV2 {
            get {
                return this.cVV2Field;
            }
            set {
                this.cVV2Field = value;
            }
        }

        public string Retrieval_Ref_No {
            get {
                return this.retrieval_Ref_NoField;
            }
            set {
                this.retrieval_Ref_NoField = value;
            }
        }

        public string CAVV_Response {
            get {
                return this.cAVV_ResponseField;
            }
            set {
                this.cAVV_ResponseField = value;
            }
        }

        public string AmountRequested {
            get {
                return this.amountRequestedField;
            }
            set {
                this.amountRequestedField = value;
            }
        }

        public string MerchantName {
            get {
                return this.merchantNameField;
            }
            set {
                this.merchantNameField = value;
            }
        }

        public string MerchantAddress {
            get {
                return this.merchantAddressField;
            }
            set {
                this.merchantAddressField = value;
            }
        }

        public string MerchantCity {
            get {
                return this.merchantCityField;
            }
            set {
                this.merchantCityField = value;
            }
        }

        public string MerchantProvince {
            get {
                return this.merchantProvinceField;
            }
            set {
                this.merchantProvinceField = value;
            }
        }

        public string MerchantCountry {
            get {
                return this.merchantCountryField;
            }
            set {
                this.merchantCountryField = value;
            }
        }

        public string MerchantPostal {
            get {
                return this.merchantPostalField;
            }
            set {
                this.merchantPostalField = value;
            }
        }

        public string MerchantURL {
            get {
                return this.merchantURLField;
            }
            set {
                this.merchantURLField = value;
            }
        }

        public string CurrentBalance {
            get {
                return this.currentBalanceField;
            }
            set {
                this.currentBalanceField = value;
            }
        }

        public string PreviousBalance {
            get {
                return this.previousBalanceField;
            }
            set {
                this.previousBalanceField = value;
            }
        }

        public string CTR {
            get {
                return this.cTRField;
            }
            set {
                this.cTRField = value;
            }
        }
    }
}
