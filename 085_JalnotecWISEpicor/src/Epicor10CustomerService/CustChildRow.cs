/*
 * Carries one customer record with its parent customer (CustNum and CustID, Name, ParentCustNum,
 * ParentName, Company and BitFlag) as a data contract row derived from IceRow. Each property reads
 * its private backing field directly. On a set that its equality test sees as a change, the setter
 * stores the value and then calls RaisePropertyChanged, inherited from IceRow, with the property's
 * name. The data contract serializer works through the DataMember properties, so deserialization
 * runs these setters, while a [Serializable] formatter copies the private fields and skips them.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Implementation of CustChildRow data class
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustChildRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustChildRow : IceRow
    {
        
        /// <summary>
        /// OptionalField lets a [Serializable] formatter read a stream that lacks this field
        /// without failing. The field then keeps its default, 0 here, and every other field marked
        /// the same way behaves alike.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParentCustNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentNameField;
        
        /// <summary>
        /// With no Name or Order given, the data contract serializer writes this as an element
        /// named BitFlag, after any IceRow members and in alphabetical order with its siblings, so
        /// renaming the property changes the wire format.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                // Equals on int compares values, so assigning 3 when the field already holds 3
                // leaves the field untouched and makes no RaisePropertyChanged call.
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
                // ReferenceEquals compares identity, not text: a second string instance with the
                // same characters passes the test, is stored and raises "Company". Assigning null
                // over null raises nothing.
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustID {
            get {
                return this.CustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustIDField, value) != true)) {
                    this.CustIDField = value;
                    this.RaisePropertyChanged("CustID");
                }
            }
        }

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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Stored as a plain int with no check against CustNum; a row may hold any value here,
        /// including its own CustNum or 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentCustNum {
            get {
                return this.ParentCustNumField;
            }
            set {
                if ((this.ParentCustNumField.Equals(value) != true)) {
                    this.ParentCustNumField = value;
                    this.RaisePropertyChanged("ParentCustNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentName {
            get {
                return this.ParentNameField;
            }
            set {
                // If ParentName is already null, assigning null again raises nothing, but
                // assigning an empty string does raise, because null and an empty string are
                // different references.
                if ((object.ReferenceEquals(this.ParentNameField, value) != true)) {
                    this.ParentNameField = value;
                    this.RaisePropertyChanged("ParentName");
                }
            }
        }
    }
}
