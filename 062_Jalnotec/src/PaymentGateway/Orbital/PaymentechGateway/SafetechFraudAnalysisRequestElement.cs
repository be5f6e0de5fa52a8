/*
 * Defines a fraud analysis request as a WCF data contract that DataContractSerializer writes as
 * XML in the service namespace. Simple identifying strings are sent first, followed by two nested
 * contracts, BaseElementsType and FraudAnalysisType, which carry the request body. The Order
 * values fix the element sequence. The required members must be non-null before serializing, or
 * serialization throws.
 */
#pragma warning disable 1591

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SafetechFraudAnalysisRequestElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class SafetechFraudAnalysisRequestElement {
        
        /// <summary>
        /// Six string backing fields and two backing fields of nested contract types. Each property
        /// only reads or writes its own field.
        /// </summary>
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private BaseElementsType baseElementsField;
        
        private FraudAnalysisType fraudAnalysisField;
        
        /// <summary>
        /// This member has no Order, so it defaults to -1 and is written first. It is optional, and
        /// with EmitDefaultValue false a null value drops the element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string orbitalConnectionUsername {
            get {
                return this.orbitalConnectionUsernameField;
            }
            set {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string orbitalConnectionPassword {
            get {
                return this.orbitalConnectionPasswordField;
            }
            set {
                this.orbitalConnectionPasswordField = value;
            }
        }
        
        /// <summary>
        /// Unlike the account updater request, version is optional here, so a null version is
        /// simply left out instead of causing an exception.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <summary>
        /// From bin onward every member is required with EmitDefaultValue false. A null in bin,
        /// merchantID or terminalID makes serialization throw.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        /// <summary>
        /// Both nested contracts are required, so baseElements and fraudAnalysis must each be
        /// assigned an instance. A null in either fails serialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public BaseElementsType baseElements {
            get {
                return this.baseElementsField;
            }
            set {
                this.baseElementsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public FraudAnalysisType fraudAnalysis {
            get {
                return this.fraudAnalysisField;
            }
            set {
                this.fraudAnalysisField = value;
            }
        }
    }
}
#pragma warning restore 1591
