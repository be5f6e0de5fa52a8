/*
 * Carries a customer's default transaction document type for an invoice type as a data contract
 * row: company and customer number, InvoiceType, InvcTypeTranDoc, the document type ID and
 * description, a SysRevID and a BitFlag. Each property reads its private backing field. On a set
 * that its equality test sees as a change, the setter stores the value and then calls
 * RaisePropertyChanged from IceRow with the property name. The int and long members compare with
 * Equals and the string members with reference identity. The DataContract name and namespace fix
 * how the row is named in XML, so a peer must use the same pair for messages to match.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{

    /// <summary>
    /// Implementation of CustDfltDocTypeRow data class
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustDfltDocTypeRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustDfltDocTypeRow : IceRow
    {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvcTypeTranDocField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceTypeField;
        
        /// <summary>
        /// SysRevID is a 64-bit long, unlike the int fields beside it. When a [Serializable] stream
        /// lacks it, the field stays at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranDocTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranDocTypeIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                // The setter assigns before it raises, so anything reacting to the
                // RaisePropertyChanged call already reads the new BitFlag through the getter.
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        /// <summary>
        /// CustNum is compared by value: changing 10 to 11 stores 11 and raises "CustNum" once,
        /// while setting 11 again is skipped.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InvcTypeTranDoc {
            get {
                return this.InvcTypeTranDocField;
            }
            set {
                // InvcTypeTranDoc and InvoiceType are separate strings with separate change calls,
                // so setting one never updates the other.
                if ((object.ReferenceEquals(this.InvcTypeTranDocField, value) != true)) {
                    this.InvcTypeTranDocField = value;
                    this.RaisePropertyChanged("InvcTypeTranDoc");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceType {
            get {
                return this.InvoiceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceTypeField, value) != true)) {
                    this.InvoiceTypeField = value;
                    this.RaisePropertyChanged("InvoiceType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                // long.Equals compares values, so setting a SysRevID of 42 to 42 again is skipped
                // with no change call.
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        /// <summary>
        /// The data contract serializer deserializes through this setter. The field starts null, so
        /// an incoming nil value makes no change call, while any incoming string does.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TranDocTypeDescription {
            get {
                return this.TranDocTypeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TranDocTypeDescriptionField, value) != true)) {
                    this.TranDocTypeDescriptionField = value;
                    this.RaisePropertyChanged("TranDocTypeDescription");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TranDocTypeID {
            get {
                return this.TranDocTypeIDField;
            }
            set {
                // Only the reference test guards this assignment. The setter takes null, empty or
                // text of any length without checks.
                if ((object.ReferenceEquals(this.TranDocTypeIDField, value) != true)) {
                    this.TranDocTypeIDField = value;
                    this.RaisePropertyChanged("TranDocTypeID");
                }
            }
        }
    }
}
