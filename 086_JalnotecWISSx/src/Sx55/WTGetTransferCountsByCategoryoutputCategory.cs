namespace Jalnotec.WIS.Sx.Sx55
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WTGetTransferCountsByCategory.output.Category", Namespace="Nxtrend.WS")]
    public partial class WTGetTransferCountsByCategoryoutputCategory {
        
        private string categoryField;
        
        private string descriptionField;
        
        private int countTotalField;
        
        /// <remarks/>
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public int countTotal {
            get {
                return this.countTotalField;
            }
            set {
                this.countTotalField = value;
            }
        }
    }
}
