/*
 * Carries one customer's rate for an ExpenseCode as a data contract row: RateType, FixedRate and
 * RateMultiplier, with the customer's name, bill-to name and ID, Company, CustNum, SysRevID and
 * BitFlag. Each property reads its private field. On a set that its equality test sees as a
 * change, the setter stores the value and then calls RaisePropertyChanged from IceRow with the
 * property name. The decimal, int and long members test with Equals and the strings with reference
 * identity. The class does not combine the rate fields or check them against RateType; each one is
 * stored exactly as given.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{

    /// <summary>
    /// Implementation of CustLabExpRateRow data class
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustLabExpRateRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustLabExpRateRow : IceRow
    {
        
        /// <summary>
        /// OptionalField makes this field, like every other one here, optional in a [Serializable]
        /// stream; when it is missing, the field keeps its default of 0, null or 0m.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerBTNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCustIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpenseCodeField;
        
        /// <summary>
        /// FixedRateField is decimal, so a value such as 12.50 keeps its exact base-10 digits and
        /// its scale. If the value is absent from a stream, the field stays at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FixedRateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RateMultiplierField;
        
        /// <summary>
        /// RateType is a plain int; nothing in this class checks its range or relates it to
        /// FixedRate or RateMultiplier.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RateTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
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
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        /// <summary>
        /// CustomerBTName, CustomerCustID and CustomerName are stored independently of CustNum; no
        /// code here fills or refreshes them from it.
        /// </summary>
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
        public string ExpenseCode {
            get {
                return this.ExpenseCodeField;
            }
            set {
                // ExpenseCode uses the reference test, so assigning an equal but separately built
                // string still stores it and raises "ExpenseCode".
                if ((object.ReferenceEquals(this.ExpenseCodeField, value) != true)) {
                    this.ExpenseCodeField = value;
                    this.RaisePropertyChanged("ExpenseCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FixedRate {
            get {
                return this.FixedRateField;
            }
            set {
                // decimal.Equals compares numeric value and ignores scale, so setting 12.5 when
                // the field holds 12.50 counts as no change: the field keeps 12.50 and no
                // RaisePropertyChanged call is made.
                if ((this.FixedRateField.Equals(value) != true)) {
                    this.FixedRateField = value;
                    this.RaisePropertyChanged("FixedRate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RateMultiplier {
            get {
                return this.RateMultiplierField;
            }
            set {
                // Moving RateMultiplier from 1 to 1.25 stores 1.25 and raises "RateMultiplier"
                // once. Any decimal is accepted, including zero and negative values.
                if ((this.RateMultiplierField.Equals(value) != true)) {
                    this.RateMultiplierField = value;
                    this.RaisePropertyChanged("RateMultiplier");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RateType {
            get {
                return this.RateTypeField;
            }
            set {
                // Changing RateType from 0 to 2 stores 2 and raises "RateType"; the rate fields
                // keep whatever they held before.
                if ((this.RateTypeField.Equals(value) != true)) {
                    this.RateTypeField = value;
                    this.RaisePropertyChanged("RateType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                // The long comparison skips a set that repeats the stored SysRevID, so only a real
                // change raises "SysRevID".
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
    }
}
