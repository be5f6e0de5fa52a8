/*
 * Defines four customer-related row types, CustMandateRow, CustRestrictionRow, CustUPSEmailRow and
 * CustomCrdPoolRow, that DataContractSerializer reads and writes, each deriving from IceRow. Every
 * row keeps its state in private backing fields and exposes it through DataMember properties, so
 * the serializer goes through the property setters, while the [Serializable] formatter path sees
 * the fields. Each setter compares the incoming value with the stored one and, only when they
 * differ, stores it and then calls the inherited RaisePropertyChanged with the property's own
 * name. Reference-typed members are compared by identity and value-typed members by Equals, so the
 * no-op test behaves differently for strings than for numbers, dates and flags. No member
 * validates, trims or cross-checks values, and each instance holds its own fields with no shared
 * state between rows.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustMandateRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    public class CustMandateRow : IceRow {
        /// <summary>
        /// CustMandateRow carries one customer mandate: bank account details, creditor and debtor
        /// party and address data, mandate identifiers and status, and the dates for creation, use,
        /// printing, signing and validity. OptionalFieldAttribute on each backing field lets
        /// formatter-based deserialization of this [Serializable] type accept a stream in which
        /// that field is absent, leaving it at its type default instead of failing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctBankIdentifierField;
        
        /// <summary>
        /// With no Order set on any DataMemberAttribute, DataContractSerializer writes base-class
        /// members first and then these in alphabetical order of their member names, so renaming a
        /// property changes both its element name and its position in the payload.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctBankNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctDescriptionField;
        
        /// <summary>
        /// BankAcctIBANCode is held as an opaque string with no length or checksum rule applied
        /// here, and it is never synchronised with CustBankIBANCode further down; the two are
        /// separate values.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIBANCodeField;
        
        /// <summary>
        /// BankAcctID is a string key rather than a number, so leading zeros, padding and case are
        /// kept exactly as assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctLegalNameField;
        
        /// <summary>
        /// BitFlag is a plain int, and this row defines no masks or helpers for it; when a payload
        /// omits it, the field stays 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedByField;
        
        /// <summary>
        /// Dates are Nullable&lt;DateTime&gt;, so a missing date reads as null rather than
        /// DateTime.MinValue; the use, print, sign and validity dates below follow the same
        /// pattern.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreatedDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorAddress1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorAddress2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorAddress3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorCityField;
        
        /// <summary>
        /// Country fields are integers, so CreditorCountryNum and DebtorCountryNum stay 0 when a
        /// serialized row leaves them out, and that 0 cannot be told apart from an explicitly sent
        /// zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CreditorCountryNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorRefPartyIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorRefPartyNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditorZipField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustBankBankIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustBankIBANCodeField;
        
        /// <summary>
        /// CustNum links the mandate to a customer by number only; there is no object reference,
        /// and the same int member appears in each of the other three row types in this namespace.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorAddress1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorAddress2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorAddress3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorCityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DebtorCountryNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorRefPartyIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorRefPartyNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebtorZipField;
        
        /// <summary>
        /// FirstUseDate and LastUseDate are independent nullable values; no ordering between them
        /// is checked when either one is set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FirstUseDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastUseDateField;
        
        /// <summary>
        /// MandateCanBeDeleted is a bool, so an absent element leaves it false; a consumer cannot
        /// distinguish "not sent" from "sent as false".
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MandateCanBeDeletedField;
        
        /// <summary>
        /// MandateReference and MandateReferenceExt are separate strings; setting one never changes
        /// or clears the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MandateReferenceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MandateReferenceExtField;
        
        /// <summary>
        /// MandateStatus, MandateType and PaymentType are free strings with no enum or
        /// allowed-value list in this type, so any text, including null or empty, is stored
        /// unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MandateStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MandateTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintedByField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrintedDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SignedByField;
        
        /// <summary>
        /// SignedBy, SignedDate and SignedPlace are set one at a time, and each raises its own
        /// notification; nothing groups them into a single change.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SignedDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SignedPlaceField;
        
        /// <summary>
        /// SysRevID is a 64-bit value that this row never increments or computes; it only stores
        /// what it is given.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UndContractIDField;
        
        /// <summary>
        /// ValidFrom and ValidTo each accept any date or null on their own, so this class holds
        /// whatever pair it receives, even one where ValidFrom is later than ValidTo.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ValidFromField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ValidToField;
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctBankIdentifier {
            get {
                // Getters return the backing field directly with no copy or null substitution, so
                // a string member that was never set reads as null.
                return this.BankAcctBankIdentifierField;
            }
            set {
                // The change test here is reference identity, not string equality. For example, if
                // the field holds one instance of "AB" and a different instance with the same text
                // "AB" is assigned, ReferenceEquals is false, so the field is overwritten and a
                // change is raised anyway; assigning the very same instance, or null over null, is
                // skipped.
                if ((object.ReferenceEquals(this.BankAcctBankIdentifierField, value) != true)) {
                    this.BankAcctBankIdentifierField = value;
                    // The name passed to RaisePropertyChanged is a literal and must match the
                    // property name exactly; renaming the property without editing the literal
                    // would report the change under the old name. Because the serializer also goes
                    // through these setters, reading a payload raises a notification for every
                    // string that arrives, since each one is a new instance.
                    this.RaisePropertyChanged("BankAcctBankIdentifier");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctBankName {
            get {
                return this.BankAcctBankNameField;
            }
            set {
                // The field is replaced before RaisePropertyChanged runs, so any code reached from
                // that call that reads BankAcctBankName already sees the new value.
                if ((object.ReferenceEquals(this.BankAcctBankNameField, value) != true)) {
                    this.BankAcctBankNameField = value;
                    this.RaisePropertyChanged("BankAcctBankName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctDescription {
            get {
                return this.BankAcctDescriptionField;
            }
            set {
                // Assigning null clears the description and raises a change, unless the field was
                // already null.
                if ((object.ReferenceEquals(this.BankAcctDescriptionField, value) != true)) {
                    this.BankAcctDescriptionField = value;
                    this.RaisePropertyChanged("BankAcctDescription");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctIBANCode {
            get {
                return this.BankAcctIBANCodeField;
            }
            set {
                // No normalisation happens before the identity test, so IBAN text that differs
                // only in case or spacing is stored as distinct text.
                if ((object.ReferenceEquals(this.BankAcctIBANCodeField, value) != true)) {
                    this.BankAcctIBANCodeField = value;
                    this.RaisePropertyChanged("BankAcctIBANCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctID {
            get {
                return this.BankAcctIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BankAcctIDField, value) != true)) {
                    this.BankAcctIDField = value;
                    this.RaisePropertyChanged("BankAcctID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctLegalName {
            get {
                return this.BankAcctLegalNameField;
            }
            set {
                // BankAcctLegalName follows the same identity rule, so assigning equal text held
                // in a separate instance still overwrites the field and notifies.
                if ((object.ReferenceEquals(this.BankAcctLegalNameField, value) != true)) {
                    this.BankAcctLegalNameField = value;
                    this.RaisePropertyChanged("BankAcctLegalName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                // Value-typed members use Equals instead of ReferenceEquals. For example, if
                // BitFlag holds 4 and 4 is assigned, the values compare equal, so nothing is
                // stored or raised; if 6 is then assigned, 6 is stored and BitFlag is raised.
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                // Comment has no length limit or trimming here; the full string is stored as
                // given.
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                // Company is compared by identity like every string key in these rows, so the same
                // company text arriving in a freshly deserialized string still counts as a change
                // when assigned.
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedByField, value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                // Nullable<DateTime>.Equals compares the underlying DateTime values, and DateTime
                // equality looks only at ticks, not Kind. So if a Local value is stored and a Utc
                // value with the same ticks is assigned, no change is detected and the old Kind is
                // kept.
                if ((this.CreatedDateField.Equals(value) != true)) {
                    this.CreatedDateField = value;
                    this.RaisePropertyChanged("CreatedDate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorAddress1 {
            get {
                return this.CreditorAddress1Field;
            }
            set {
                // The three creditor address lines are independent; clearing CreditorAddress1 does
                // not shift CreditorAddress2 or CreditorAddress3 up.
                if ((object.ReferenceEquals(this.CreditorAddress1Field, value) != true)) {
                    this.CreditorAddress1Field = value;
                    this.RaisePropertyChanged("CreditorAddress1");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorAddress2 {
            get {
                return this.CreditorAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CreditorAddress2Field, value) != true)) {
                    this.CreditorAddress2Field = value;
                    this.RaisePropertyChanged("CreditorAddress2");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorAddress3 {
            get {
                return this.CreditorAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CreditorAddress3Field, value) != true)) {
                    this.CreditorAddress3Field = value;
                    this.RaisePropertyChanged("CreditorAddress3");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorCity {
            get {
                return this.CreditorCityField;
            }
            set {
                // CreditorCity is stored as given, with no link to CreditorZip or
                // CreditorCountryNum.
                if ((object.ReferenceEquals(this.CreditorCityField, value) != true)) {
                    this.CreditorCityField = value;
                    this.RaisePropertyChanged("CreditorCity");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreditorCountryNum {
            get {
                return this.CreditorCountryNumField;
            }
            set {
                // Because an int compares by value, deserializing a 0 into a fresh row matches the
                // default 0 and raises nothing, while any non-zero country number stores and
                // notifies.
                if ((this.CreditorCountryNumField.Equals(value) != true)) {
                    this.CreditorCountryNumField = value;
                    this.RaisePropertyChanged("CreditorCountryNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorID {
            get {
                return this.CreditorIDField;
            }
            set {
                // CreditorID is an identifier string held exactly as assigned; nothing here looks
                // it up or validates it.
                if ((object.ReferenceEquals(this.CreditorIDField, value) != true)) {
                    this.CreditorIDField = value;
                    this.RaisePropertyChanged("CreditorID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorName {
            get {
                return this.CreditorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditorNameField, value) != true)) {
                    this.CreditorNameField = value;
                    this.RaisePropertyChanged("CreditorName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorRefPartyID {
            get {
                return this.CreditorRefPartyIDField;
            }
            set {
                // CreditorRefPartyID and CreditorRefPartyName are set separately, so changing the
                // ID does not update the name.
                if ((object.ReferenceEquals(this.CreditorRefPartyIDField, value) != true)) {
                    this.CreditorRefPartyIDField = value;
                    this.RaisePropertyChanged("CreditorRefPartyID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorRefPartyName {
            get {
                return this.CreditorRefPartyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditorRefPartyNameField, value) != true)) {
                    this.CreditorRefPartyNameField = value;
                    this.RaisePropertyChanged("CreditorRefPartyName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditorZip {
            get {
                return this.CreditorZipField;
            }
            set {
                // CreditorZip is a string, so leading zeros and letters survive unchanged, unlike
                // the integer country fields.
                if ((object.ReferenceEquals(this.CreditorZipField, value) != true)) {
                    this.CreditorZipField = value;
                    this.RaisePropertyChanged("CreditorZip");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustBankBankIdentifier {
            get {
                return this.CustBankBankIdentifierField;
            }
            set {
                // CustBankBankIdentifier is a separate value from BankAcctBankIdentifier; setting
                // one leaves the other untouched.
                if ((object.ReferenceEquals(this.CustBankBankIdentifierField, value) != true)) {
                    this.CustBankBankIdentifierField = value;
                    this.RaisePropertyChanged("CustBankBankIdentifier");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustBankIBANCode {
            get {
                return this.CustBankIBANCodeField;
            }
            set {
                // CustBankIBANCode follows the same identity test, with no link to
                // BankAcctIBANCode.
                if ((object.ReferenceEquals(this.CustBankIBANCodeField, value) != true)) {
                    this.CustBankIBANCodeField = value;
                    this.RaisePropertyChanged("CustBankIBANCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                // Changing CustNum updates only this field; the debtor name, address and bank
                // fields are not refreshed to match the new customer.
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorAddress1 {
            get {
                return this.DebtorAddress1Field;
            }
            set {
                // The debtor address lines mirror the creditor ones and are likewise independent
                // of each other.
                if ((object.ReferenceEquals(this.DebtorAddress1Field, value) != true)) {
                    this.DebtorAddress1Field = value;
                    this.RaisePropertyChanged("DebtorAddress1");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorAddress2 {
            get {
                return this.DebtorAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DebtorAddress2Field, value) != true)) {
                    this.DebtorAddress2Field = value;
                    this.RaisePropertyChanged("DebtorAddress2");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorAddress3 {
            get {
                return this.DebtorAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DebtorAddress3Field, value) != true)) {
                    this.DebtorAddress3Field = value;
                    this.RaisePropertyChanged("DebtorAddress3");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorCity {
            get {
                return this.DebtorCityField;
            }
            set {
                if ((object.ReferenceEquals(this.DebtorCityField, value) != true)) {
                    this.DebtorCityField = value;
                    this.RaisePropertyChanged("DebtorCity");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DebtorCountryNum {
            get {
                return this.DebtorCountryNumField;
            }
            set {
                // DebtorCountryNum compares by int value, so re-assigning the current number is
                // silent.
                if ((this.DebtorCountryNumField.Equals(value) != true)) {
                    this.DebtorCountryNumField = value;
                    this.RaisePropertyChanged("DebtorCountryNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorName {
            get {
                return this.DebtorNameField;
            }
            set {
                // DebtorName is held as given and is not derived from CustNum or any other member.
                if ((object.ReferenceEquals(this.DebtorNameField, value) != true)) {
                    this.DebtorNameField = value;
                    this.RaisePropertyChanged("DebtorName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorRefPartyID {
            get {
                return this.DebtorRefPartyIDField;
            }
            set {
                // DebtorRefPartyID is set on its own; DebtorRefPartyName does not follow it.
                if ((object.ReferenceEquals(this.DebtorRefPartyIDField, value) != true)) {
                    this.DebtorRefPartyIDField = value;
                    this.RaisePropertyChanged("DebtorRefPartyID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorRefPartyName {
            get {
                return this.DebtorRefPartyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DebtorRefPartyNameField, value) != true)) {
                    this.DebtorRefPartyNameField = value;
                    this.RaisePropertyChanged("DebtorRefPartyName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DebtorZip {
            get {
                return this.DebtorZipField;
            }
            set {
                if ((object.ReferenceEquals(this.DebtorZipField, value) != true)) {
                    this.DebtorZipField = value;
                    this.RaisePropertyChanged("DebtorZip");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FirstUseDate {
            get {
                return this.FirstUseDateField;
            }
            set {
                // Nullable equality treats null and null as equal, so clearing an already-empty
                // FirstUseDate is silent, while going from a date to null, or from null to a date,
                // always stores and notifies.
                if ((this.FirstUseDateField.Equals(value) != true)) {
                    this.FirstUseDateField = value;
                    this.RaisePropertyChanged("FirstUseDate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastUseDate {
            get {
                return this.LastUseDateField;
            }
            set {
                // LastUseDate is not compared with FirstUseDate; any value is accepted.
                if ((this.LastUseDateField.Equals(value) != true)) {
                    this.LastUseDateField = value;
                    this.RaisePropertyChanged("LastUseDate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MandateCanBeDeleted {
            get {
                return this.MandateCanBeDeletedField;
            }
            set {
                // A bool compared by Equals notifies only on a real flip: false to true raises
                // MandateCanBeDeleted, and a second true is ignored.
                if ((this.MandateCanBeDeletedField.Equals(value) != true)) {
                    this.MandateCanBeDeletedField = value;
                    this.RaisePropertyChanged("MandateCanBeDeleted");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MandateReference {
            get {
                return this.MandateReferenceField;
            }
            set {
                // MandateReference is an opaque string; no uniqueness or format is enforced here.
                if ((object.ReferenceEquals(this.MandateReferenceField, value) != true)) {
                    this.MandateReferenceField = value;
                    this.RaisePropertyChanged("MandateReference");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MandateReferenceExt {
            get {
                return this.MandateReferenceExtField;
            }
            set {
                if ((object.ReferenceEquals(this.MandateReferenceExtField, value) != true)) {
                    this.MandateReferenceExtField = value;
                    this.RaisePropertyChanged("MandateReferenceExt");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MandateStatus {
            get {
                return this.MandateStatusField;
            }
            set {
                // MandateStatus has no transition rules here, so any string can replace any other,
                // and each new instance raises a change.
                if ((object.ReferenceEquals(this.MandateStatusField, value) != true)) {
                    this.MandateStatusField = value;
                    this.RaisePropertyChanged("MandateStatus");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MandateType {
            get {
                return this.MandateTypeField;
            }
            set {
                // MandateType accepts any text, with no check against PaymentType.
                if ((object.ReferenceEquals(this.MandateTypeField, value) != true)) {
                    this.MandateTypeField = value;
                    this.RaisePropertyChanged("MandateType");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentType {
            get {
                return this.PaymentTypeField;
            }
            set {
                // PaymentType is stored as given and raises its own notification.
                if ((object.ReferenceEquals(this.PaymentTypeField, value) != true)) {
                    this.PaymentTypeField = value;
                    this.RaisePropertyChanged("PaymentType");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrintedBy {
            get {
                return this.PrintedByField;
            }
            set {
                // PrintedBy and PrintedDate are updated independently; setting one does not stamp
                // the other.
                if ((object.ReferenceEquals(this.PrintedByField, value) != true)) {
                    this.PrintedByField = value;
                    this.RaisePropertyChanged("PrintedBy");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PrintedDate {
            get {
                return this.PrintedDateField;
            }
            set {
                // PrintedDate uses the same tick-only comparison as the other dates, so a change
                // in Kind alone is not detected.
                if ((this.PrintedDateField.Equals(value) != true)) {
                    this.PrintedDateField = value;
                    this.RaisePropertyChanged("PrintedDate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignedBy {
            get {
                return this.SignedByField;
            }
            set {
                if ((object.ReferenceEquals(this.SignedByField, value) != true)) {
                    this.SignedByField = value;
                    this.RaisePropertyChanged("SignedBy");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SignedDate {
            get {
                return this.SignedDateField;
            }
            set {
                // SignedDate can be set while SignedBy stays null; this row does not require them
                // to be filled together.
                if ((this.SignedDateField.Equals(value) != true)) {
                    this.SignedDateField = value;
                    this.RaisePropertyChanged("SignedDate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignedPlace {
            get {
                return this.SignedPlaceField;
            }
            set {
                // SignedPlace is a free string kept exactly as assigned.
                if ((object.ReferenceEquals(this.SignedPlaceField, value) != true)) {
                    this.SignedPlaceField = value;
                    this.RaisePropertyChanged("SignedPlace");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                // No other setter touches SysRevID, so changing any other member leaves it as it
                // was until a caller assigns it.
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UndContractID {
            get {
                return this.UndContractIDField;
            }
            set {
                // UndContractID is stored as given and raises its own change name.
                if ((object.ReferenceEquals(this.UndContractIDField, value) != true)) {
                    this.UndContractIDField = value;
                    this.RaisePropertyChanged("UndContractID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ValidFrom {
            get {
                return this.ValidFromField;
            }
            set {
                // ValidFrom accepts null, meaning no start date, and is not checked against
                // ValidTo.
                if ((this.ValidFromField.Equals(value) != true)) {
                    this.ValidFromField = value;
                    this.RaisePropertyChanged("ValidFrom");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ValidTo {
            get {
                return this.ValidToField;
            }
            set {
                // ValidTo is the last member of CustMandateRow; setting it is independent of
                // ValidFrom, with the same null and tick rules as the other dates.
                if ((this.ValidToField.Equals(value) != true)) {
                    this.ValidToField = value;
                    this.RaisePropertyChanged("ValidTo");
                }
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustRestrictionRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    public class CustRestrictionRow : IceRow {
        /// <summary>
        /// CustRestrictionRow carries one restriction entry for a customer: Company and CustNum,
        /// three descriptive customer strings, the restriction type's ID and description, BitFlag
        /// and SysRevID. It uses the same field, serialization and notification pattern as
        /// CustMandateRow.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        /// <summary>
        /// CustNumBTName, CustNumCustID and CustNumName sit beside CustNum as plain strings;
        /// assigning CustNum neither looks them up nor refreshes them, so keeping them consistent
        /// is up to whoever fills the row.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumBTNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumCustIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumNameField;
        
        /// <summary>
        /// RestrictionTypeDescription and RestrictionTypeID are stored separately, and changing the
        /// ID leaves the description as it was.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestrictionTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestrictionTypeIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                // Same int rule as in the mandate row: assigning the current BitFlag value is a
                // no-op.
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                // CustNum here is independent of the three CustNum-prefixed strings; only this
                // field and its notification change.
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumBTName {
            get {
                return this.CustNumBTNameField;
            }
            set {
                // CustNumBTName compares by identity, so each newly deserialized instance of it
                // raises a change.
                if ((object.ReferenceEquals(this.CustNumBTNameField, value) != true)) {
                    this.CustNumBTNameField = value;
                    this.RaisePropertyChanged("CustNumBTName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumCustID {
            get {
                return this.CustNumCustIDField;
            }
            set {
                // CustNumCustID is a string and is never parsed or compared against the int
                // CustNum.
                if ((object.ReferenceEquals(this.CustNumCustIDField, value) != true)) {
                    this.CustNumCustIDField = value;
                    this.RaisePropertyChanged("CustNumCustID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumName {
            get {
                return this.CustNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumNameField, value) != true)) {
                    this.CustNumNameField = value;
                    this.RaisePropertyChanged("CustNumName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RestrictionTypeDescription {
            get {
                return this.RestrictionTypeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.RestrictionTypeDescriptionField, value) != true)) {
                    this.RestrictionTypeDescriptionField = value;
                    this.RaisePropertyChanged("RestrictionTypeDescription");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RestrictionTypeID {
            get {
                return this.RestrictionTypeIDField;
            }
            set {
                // RestrictionTypeID is free text; no list of known types is checked here.
                if ((object.ReferenceEquals(this.RestrictionTypeIDField, value) != true)) {
                    this.RestrictionTypeIDField = value;
                    this.RaisePropertyChanged("RestrictionTypeID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                // SysRevID is the last member of CustRestrictionRow and is only stored, never
                // computed.
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustUPSEmailRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    public class CustUPSEmailRow : IceRow {
        /// <summary>
        /// CustUPSEmailRow holds one e-mail entry for a customer, four independent bool switches,
        /// the int sequence UPSQVSeq, and the common Company, CustNum, BitFlag and SysRevID
        /// members.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        /// <summary>
        /// DeliveryNotify, EnableQuantumView, FailureNotify and ShipmentNotify are independent;
        /// none implies or clears another, and each stays false when missing from the payload.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeliveryNotifyField;
        
        /// <summary>
        /// EmailAddress has no format check here; any string, including empty or null, is stored.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableQuantumViewField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FailureNotifyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShipmentNotifyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        /// <summary>
        /// UPSQVSeq is an int that this row neither assigns nor increments, so two rows can carry
        /// the same value unless their source prevents it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UPSQVSeqField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryNotify {
            get {
                return this.DeliveryNotifyField;
            }
            set {
                // Turning DeliveryNotify on does not affect the other switches; each toggle raises
                // only its own name.
                if ((this.DeliveryNotifyField.Equals(value) != true)) {
                    this.DeliveryNotifyField = value;
                    this.RaisePropertyChanged("DeliveryNotify");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                // Re-assigning the same address text in a new string instance still overwrites the
                // field and notifies.
                if ((object.ReferenceEquals(this.EmailAddressField, value) != true)) {
                    this.EmailAddressField = value;
                    this.RaisePropertyChanged("EmailAddress");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableQuantumView {
            get {
                return this.EnableQuantumViewField;
            }
            set {
                // EnableQuantumView is compared with bool.Equals, so only a real flip is reported.
                if ((this.EnableQuantumViewField.Equals(value) != true)) {
                    this.EnableQuantumViewField = value;
                    this.RaisePropertyChanged("EnableQuantumView");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailureNotify {
            get {
                return this.FailureNotifyField;
            }
            set {
                // FailureNotify changes alone, even if the other three switches are already set.
                if ((this.FailureNotifyField.Equals(value) != true)) {
                    this.FailureNotifyField = value;
                    this.RaisePropertyChanged("FailureNotify");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipmentNotify {
            get {
                return this.ShipmentNotifyField;
            }
            set {
                // ShipmentNotify follows the same bool rule: assigning its current value is
                // silent.
                if ((this.ShipmentNotifyField.Equals(value) != true)) {
                    this.ShipmentNotifyField = value;
                    this.RaisePropertyChanged("ShipmentNotify");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UPSQVSeq {
            get {
                return this.UPSQVSeqField;
            }
            set {
                // UPSQVSeq compares by int value; for example, 2 over 2 is ignored, while 2 over 3
                // stores 2 and raises UPSQVSeq.
                if ((this.UPSQVSeqField.Equals(value) != true)) {
                    this.UPSQVSeqField = value;
                    this.RaisePropertyChanged("UPSQVSeq");
                }
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustomCrdPoolRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    public class CustomCrdPoolRow : IceRow {
        /// <summary>
        /// CustomCrdPoolRow, unlike the other three rows, has no BitFlag or SysRevID. It pairs
        /// Company and CustNum with a CrdPoolCode, two decimal amounts and the GlobalNA flag.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrdPoolCodeField;
        
        /// <summary>
        /// CreditAvailable and CreditUsed are stored independently; this row neither derives one
        /// from the other nor checks that either is non-negative.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditAvailableField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditUsedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalNAField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CrdPoolCode {
            get {
                return this.CrdPoolCodeField;
            }
            set {
                // CrdPoolCode is an opaque string compared by identity, so matching text in a new
                // instance still notifies.
                if ((object.ReferenceEquals(this.CrdPoolCodeField, value) != true)) {
                    this.CrdPoolCodeField = value;
                    this.RaisePropertyChanged("CrdPoolCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditAvailable {
            get {
                return this.CreditAvailableField;
            }
            set {
                // decimal.Equals compares numeric value, not scale. For example, if
                // CreditAvailable holds 10.0m and 10.00m is assigned, they compare equal, so the
                // field keeps 10.0m and nothing is raised; assigning 10.5m stores it and notifies.
                if ((this.CreditAvailableField.Equals(value) != true)) {
                    this.CreditAvailableField = value;
                    this.RaisePropertyChanged("CreditAvailable");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditUsed {
            get {
                return this.CreditUsedField;
            }
            set {
                // CreditUsed uses the same value comparison, so 0m over 0.00m is treated as no
                // change and the stored scale is kept.
                if ((this.CreditUsedField.Equals(value) != true)) {
                    this.CreditUsedField = value;
                    this.RaisePropertyChanged("CreditUsed");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                // CustNum in a pool row is set alone; nothing recalculates the amounts when it
                // changes.
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalNA {
            get {
                return this.GlobalNAField;
            }
            set {
                // GlobalNA is the last member of the row; it defaults to false when absent, and
                // only a flip stores and raises GlobalNA.
                if ((this.GlobalNAField.Equals(value) != true)) {
                    this.GlobalNAField = value;
                    this.RaisePropertyChanged("GlobalNA");
                }
            }
        }
    }
}
