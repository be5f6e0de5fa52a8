/*
 * Carries a customer's PayAccount with its bill-to address and contact details as a data contract
 * row: three address lines, city, state, zip, country as text and as a number, phone, PayBTFlag
 * and PayTypeDesc, plus Company, CustNum, SysRevID and BitFlag. Each property reads its private
 * field. On a set that its equality test sees as a change, the setter stores the value and then
 * calls RaisePropertyChanged from IceRow with the property name. The int and long members test
 * with Equals and every string member with reference identity. The address parts are independent
 * values; nothing here composes, formats or checks them against each other.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{

    /// <summary>
    /// Implementation of CustMFBillRow data class
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustMFBillRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustMFBillRow : IceRow
    {
        
        /// <summary>
        /// OptionalField on this and every other field lets a [Serializable] stream omit it without
        /// failing. An omitted int or long stays 0 and an omitted string stays null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        /// <summary>
        /// PayAccount is free text with no format or length check; any string, null or empty is
        /// stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayAccountField;
        
        /// <summary>
        /// The address is held as three separate lines, PayBTAddress1 to PayBTAddress3. Each has
        /// its own property and change call, so filling two lines raises two notifications.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTAddress1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTAddress2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTAddress3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTCityField;
        
        /// <summary>
        /// PayBTCountry as text and PayBTCountryNum as an int are stored side by side with no link
        /// between them: setting one leaves the other as it was.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTCountryField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PayBTCountryNumField;
        
        /// <summary>
        /// PayBTFlag is a string, not a bool, so its setter uses the reference test, and null and
        /// an empty string count as different values.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTPhoneField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTStateField;
        
        /// <summary>
        /// PayBTZip is text, so a value such as 01234 keeps its leading zero, which an int field
        /// could not hold.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTZipField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayTypeDescField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        /// <summary>
        /// With no Order set, the data contract serializer writes the members alphabetically after
        /// any IceRow members, so PayAccount precedes the PayBT members and PayTypeDesc follows
        /// them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                // Assigning 4 to a BitFlag that holds 0 stores 4 and raises "BitFlag"; assigning 4
                // again fails the Equals test and does nothing.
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
                // An equal company string from a different instance is still a different
                // reference, so the setter stores it and raises "Company".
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
                // CustNum changes by value only: setting 7 over 7 is skipped, and setting 8 stores
                // 8 and raises once.
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayAccount {
            get {
                return this.PayAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.PayAccountField, value) != true)) {
                    this.PayAccountField = value;
                    this.RaisePropertyChanged("PayAccount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTAddress1 {
            get {
                return this.PayBTAddress1Field;
            }
            set {
                // The value is stored before RaisePropertyChanged runs, so a handler reading
                // PayBTAddress1 already sees the new line.
                if ((object.ReferenceEquals(this.PayBTAddress1Field, value) != true)) {
                    this.PayBTAddress1Field = value;
                    this.RaisePropertyChanged("PayBTAddress1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTAddress2 {
            get {
                return this.PayBTAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PayBTAddress2Field, value) != true)) {
                    this.PayBTAddress2Field = value;
                    this.RaisePropertyChanged("PayBTAddress2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTAddress3 {
            get {
                return this.PayBTAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PayBTAddress3Field, value) != true)) {
                    this.PayBTAddress3Field = value;
                    this.RaisePropertyChanged("PayBTAddress3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTCity {
            get {
                return this.PayBTCityField;
            }
            set {
                // Clearing PayBTCity to null from a set value raises a change, while setting null
                // on a row where it is already null raises nothing.
                if ((object.ReferenceEquals(this.PayBTCityField, value) != true)) {
                    this.PayBTCityField = value;
                    this.RaisePropertyChanged("PayBTCity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTCountry {
            get {
                return this.PayBTCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.PayBTCountryField, value) != true)) {
                    this.PayBTCountryField = value;
                    this.RaisePropertyChanged("PayBTCountry");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PayBTCountryNum {
            get {
                return this.PayBTCountryNumField;
            }
            set {
                // PayBTCountryNum defaults to 0 and accepts any int, including negative numbers.
                if ((this.PayBTCountryNumField.Equals(value) != true)) {
                    this.PayBTCountryNumField = value;
                    this.RaisePropertyChanged("PayBTCountryNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTFlag {
            get {
                return this.PayBTFlagField;
            }
            set {
                // Setting PayBTFlag to a new string instance always raises, even when the text
                // matches the old one.
                if ((object.ReferenceEquals(this.PayBTFlagField, value) != true)) {
                    this.PayBTFlagField = value;
                    this.RaisePropertyChanged("PayBTFlag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTPhone {
            get {
                return this.PayBTPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PayBTPhoneField, value) != true)) {
                    this.PayBTPhoneField = value;
                    this.RaisePropertyChanged("PayBTPhone");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTState {
            get {
                return this.PayBTStateField;
            }
            set {
                if ((object.ReferenceEquals(this.PayBTStateField, value) != true)) {
                    this.PayBTStateField = value;
                    this.RaisePropertyChanged("PayBTState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTZip {
            get {
                return this.PayBTZipField;
            }
            set {
                // The data contract serializer sets PayBTZip through this setter during
                // deserialization, so an incoming non-null zip raises "PayBTZip" on a fresh row
                // whose field starts null.
                if ((object.ReferenceEquals(this.PayBTZipField, value) != true)) {
                    this.PayBTZipField = value;
                    this.RaisePropertyChanged("PayBTZip");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PayTypeDesc {
            get {
                return this.PayTypeDescField;
            }
            set {
                // PayTypeDesc is stored as given; nothing here derives it from PayAccount or any
                // other field.
                if ((object.ReferenceEquals(this.PayTypeDescField, value) != true)) {
                    this.PayTypeDescField = value;
                    this.RaisePropertyChanged("PayTypeDesc");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                // SysRevID is compared as a long value, so assigning 9 when 9 is stored makes no
                // change call, and assigning 10 stores it and raises "SysRevID".
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
    }
}
