namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EndOfDayResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class EndOfDayResponseElement
    {
        private string versionField;

        private string binField;

        private string merchantIDField;

        private string terminalIDField;

        private string procStatusField;

        private string batchSeqNumField;

        private string procStatusMessageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string batchSeqNum
        {
            get
            {
                return this.batchSeqNumField;
            }
            set
            {
                this.batchSeqNumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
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
    }
}
