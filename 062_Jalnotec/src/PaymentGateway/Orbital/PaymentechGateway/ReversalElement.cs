namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReversalElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class ReversalElement
    {
        private string orbitalConnectionUsernameField;

        private string orbitalConnectionPasswordField;

        private string versionField;

        private string txRefNumField;

        private string txRefIdxField;

        private string adjustedAmountField;

        private string orderIDField;

        private string binField;

        private string merchantIDField;

        private string terminalIDField;

        private string reversalRetryNumberField;

        private string retryTraceField;

        private string onlineReversalIndField;

        private string latitudeLongitudeField;

        private string politicalTimeZoneField;

        private string vendorIDField;

        private string softwareIDField;

        private string mobileDeviceTypeField;

        private string deviceIDField;

        private string localDateTimeField;

        private string readerSerialNumberField;

        private string chipCardDataField;

        private string emvSupportField;

        private string peripheralSupportField;

        private string communicationSupportField;

        private string industrySupportField;

        private string complianceClassField;

        private string deviceSecuritySupportField;

        private string digitalTokenCryptogramField;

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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string adjustedAmount
        {
            get
            {
                return this.adjustedAmountField;
            }
            set
            {
                this.adjustedAmountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string reversalRetryNumber
        {
            get
            {
                return this.reversalRetryNumberField;
            }
            set
            {
                this.reversalRetryNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string onlineReversalInd
        {
            get
            {
                return this.onlineReversalIndField;
            }
            set
            {
                this.onlineReversalIndField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string latitudeLongitude
        {
            get
            {
                return this.latitudeLongitudeField;
            }
            set
            {
                this.latitudeLongitudeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string politicalTimeZone
        {
            get
            {
                return this.politicalTimeZoneField;
            }
            set
            {
                this.politicalTimeZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string vendorID
        {
            get
            {
                return this.vendorIDField;
            }
            set
            {
                this.vendorIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string softwareID
        {
            get
            {
                return this.softwareIDField;
            }
            set
            {
                this.softwareIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string mobileDeviceType
        {
            get
            {
                return this.mobileDeviceTypeField;
            }
            set
            {
                this.mobileDeviceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string deviceID
        {
            get
            {
                return this.deviceIDField;
            }
            set
            {
                this.deviceIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string localDateTime
        {
            get
            {
                return this.localDateTimeField;
            }
            set
            {
                this.localDateTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string readerSerialNumber
        {
            get
            {
                return this.readerSerialNumberField;
            }
            set
            {
                this.readerSerialNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string chipCardData
        {
            get
            {
                return this.chipCardDataField;
            }
            set
            {
                this.chipCardDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string emvSupport
        {
            get
            {
                return this.emvSupportField;
            }
            set
            {
                this.emvSupportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string peripheralSupport
        {
            get
            {
                return this.peripheralSupportField;
            }
            set
            {
                this.peripheralSupportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string communicationSupport
        {
            get
            {
                return this.communicationSupportField;
            }
            set
            {
                this.communicationSupportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string industrySupport
        {
            get
            {
                return this.industrySupportField;
            }
            set
            {
                this.industrySupportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string complianceClass
        {
            get
            {
                return this.complianceClassField;
            }
            set
            {
                this.complianceClassField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string deviceSecuritySupport
        {
            get
            {
                return this.deviceSecuritySupportField;
            }
            set
            {
                this.deviceSecuritySupportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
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
    }
}
