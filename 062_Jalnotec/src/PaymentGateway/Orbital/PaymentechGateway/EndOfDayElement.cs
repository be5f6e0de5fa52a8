namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EndOfDayElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class EndOfDayElement
    {
        private string orbitalConnectionUsernameField;

        private string orbitalConnectionPasswordField;

        private string versionField;

        private string binField;

        private string merchantIDField;

        private string terminalIDField;

        private string settleRejectedHoldingBinField;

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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string settleRejectedHoldingBin
        {
            get
            {
                return this.settleRejectedHoldingBinField;
            }
            set
            {
                this.settleRejectedHoldingBinField = value;
            }
        }
    }
}
