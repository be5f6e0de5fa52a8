/*
 * Carries one customer's ICCode and ICTypeID assignment as a data contract row: the code and type
 * with their descriptions, a ShipToNum, a Primary flag, the customer's name, bill-to name and ID,
 * plus Company, CustNum, SysRevID and BitFlag. Each property reads its private field. On a set
 * that its equality test sees as a change, the setter stores the value and then calls
 * RaisePropertyChanged from IceRow with the property name. The int, long and bool members test
 * with Equals and the string members with reference identity. Nothing in the class keeps one
 * property in step with another; each value is set and raised alone.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{

    /// <summary>
    /// Implementation of CustICRow data class
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustICRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustICRow : IceRow
    {
        
        /// <summary>
        /// OptionalField lets a [Serializable] stream without this field deserialize without error;
        /// the field stays 0, and the other fields here fall back to null, false or 0 the same way.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        /// <summary>
        /// CustomerBTName, CustomerCustID and CustomerName sit beside CustNum, but no code here
        /// derives them from it or refreshes them when CustNum changes.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerBTNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCustIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICCodeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICTypeIDField;
        
        /// <summary>
        /// PrimaryField is false on a new object and stays false when a [Serializable] stream lacks
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryField;
        
        /// <summary>
        /// ShipToNum is a string rather than a number, so its setter uses the reference test like
        /// the other strings, and null and an empty string count as different values.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        /// <summary>
        /// The class-level DebuggerStepThrough covers this and every other accessor, so the
        /// debugger steps over them unless that behavior is turned off.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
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
                // Two separately built strings holding the same company text are different
                // references, so assigning the second one stores it and raises "Company" even
                // though the text has not changed.
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                // Setting CustNum from 0 to 25 stores 25 and raises "CustNum". Because the test is
                // by value, assigning 25 again does nothing.
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerBTName {
            get {
                return this.CustomerBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerBTNameField, value) != true)) {
                    this.CustomerBTNameField = value;
                    this.RaisePropertyChanged("CustomerBTName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCustID {
            get {
                return this.CustomerCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCustIDField, value) != true)) {
                    this.CustomerCustIDField = value;
                    this.RaisePropertyChanged("CustomerCustID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCode {
            get {
                return this.ICCodeField;
            }
            set {
                // ICCode and ICCodeDescription are independent properties: changing the code
                // neither clears nor reloads the description.
                if ((object.ReferenceEquals(this.ICCodeField, value) != true)) {
                    this.ICCodeField = value;
                    this.RaisePropertyChanged("ICCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCodeDescription {
            get {
                return this.ICCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ICCodeDescriptionField, value) != true)) {
                    this.ICCodeDescriptionField = value;
                    this.RaisePropertyChanged("ICCodeDescription");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ICTypeDescription {
            get {
                return this.ICTypeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ICTypeDescriptionField, value) != true)) {
                    this.ICTypeDescriptionField = value;
                    this.RaisePropertyChanged("ICTypeDescription");
                }
            }
        }
        
        /// <summary>
        /// Alphabetical data member order writes ICTypeID after ICTypeDescription, so a peer
        /// reading elements in order relies on these names staying as they are.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ICTypeID {
            get {
                return this.ICTypeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ICTypeIDField, value) != true)) {
                    this.ICTypeIDField = value;
                    this.RaisePropertyChanged("ICTypeID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Primary {
            get {
                return this.PrimaryField;
            }
            set {
                // bool.Equals compares values: setting Primary to true on a new row stores it and
                // raises "Primary", and setting true again makes no call.
                if ((this.PrimaryField.Equals(value) != true)) {
                    this.PrimaryField = value;
                    this.RaisePropertyChanged("Primary");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                // SysRevID is compared as a long value; a change from 100 to 101 stores 101 and
                // raises "SysRevID" once.
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
    }
}
