/*
 * Defines two row types, DebNoteRow and LegalNumGenOptsRow, whose values the
 * DataContractSerializer carries between this program and a remote service under the contract
 * names and namespace given in their attributes. Each public property keeps its value in a private
 * backing field. Its setter stores a new value and passes the property's own name to
 * RaisePropertyChanged, reached through the IceRow base, only when the new value differs from the
 * stored one. Value-type properties test the difference with Equals, while string properties test
 * reference identity. No property reads or writes another, so setters may run in any order,
 * including the order a serializer chooses while reading a message.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CashRecService
{
    /// <summary>
    /// The debugger steps over every accessor in this class rather than into it. The Name and
    /// Namespace in the contract attribute, not the C# class name, fix the element name and
    /// namespace the serializer reads and writes, so renaming the class alone leaves the wire
    /// format unchanged. SerializableAttribute also lets field-based serializers process the type,
    /// and for those the private field names below become the member names.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DebNoteRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    public class DebNoteRow : IceRow
    {

        /// <summary>
        /// OptionalField lets a field-based deserializer accept a stream that lacks this field and
        /// leave it at its default, here 0, instead of failing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CashHeadNumField;

        /// <summary>
        /// String backing fields start as null, not as an empty string, until a value is assigned
        /// or deserialized.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;

        /// <summary>
        /// Decimal fields start at 0m, and each amount field is stored and compared on its own,
        /// with no arithmetic between them in this class.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DNAmountField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DNAppliedField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNAppliedToField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNCommentsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNCustNbrField;

        /// <summary>
        /// A nullable date starts with no value, so a row whose date was never sent reads back as
        /// null rather than DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DNDateField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DNDueDateField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DNInvBalanceField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DNInvDueDateField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNInvLegalNbrField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DNInvNbrField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DNInvoiceClsdField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DebitNoteIDField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDNAmountField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InvNbrAssignedField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InvcChangedField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PmtPostedField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DNAmountField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DNAmountField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DNAmountField;

        /// <summary>
        /// Held as a long, so it takes values beyond the int range used by the other numeric
        /// fields.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;

        /// <summary>
        /// With no Name given, the element name is the property name, BitFlag. With no Order given,
        /// the DataContractSerializer writes this class's members after those of IceRow, in ordinal
        /// order of their names. It reads them back through this setter, so deserializing a nonzero
        /// value raises a change notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag
        {
            get
            {
                return this.BitFlagField;
            }
            set
            {
                // int.Equals compares by value, so assigning 5 over a stored 5 does nothing.
                // Assigning 5 over 0 stores 5 and raises one notification named BitFlag.
                if ((this.BitFlagField.Equals(value) != true))
                {
                    this.BitFlagField = value;
                    // The literal is the only link between the notification and this property, so
                    // it has to be changed whenever the property is renamed.
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CashHeadNum
        {
            get
            {
                return this.CashHeadNumField;
            }
            set
            {
                // Equal integers leave the field untouched and raise no notification, so repeated
                // assignment of the same value is silent.
                if ((this.CashHeadNumField.Equals(value) != true))
                {
                    this.CashHeadNumField = value;
                    this.RaisePropertyChanged("CashHeadNum");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Company
        {
            get
            {
                return this.CompanyField;
            }
            set
            {
                // ReferenceEquals tests identity, not content. Assigning null over null is
                // skipped. A string built at run time with the same characters as the stored one
                // is a different instance, so it replaces the field and raises a notification even
                // though the text is unchanged.
                if ((object.ReferenceEquals(this.CompanyField, value) != true))
                {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode
        {
            get
            {
                return this.CurrencyCodeField;
            }
            set
            {
                // Comparing by reference means two currency strings with equal text but separate
                // instances, such as one read from a message and one typed in code, still count as
                // a change.
                if ((object.ReferenceEquals(this.CurrencyCodeField, value) != true))
                {
                    this.CurrencyCodeField = value;
                    this.RaisePropertyChanged("CurrencyCode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum
        {
            get
            {
                return this.CustNumField;
            }
            set
            {
                // Assigning 0 to a freshly created row raises nothing, because the field already
                // holds its default 0.
                if ((this.CustNumField.Equals(value) != true))
                {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DNAmount
        {
            get
            {
                return this.DNAmountField;
            }
            set
            {
                // decimal.Equals compares numeric value and ignores scale. With 1.0m stored,
                // assigning 1.00m is treated as equal, so the field keeps 1.0m with its single
                // decimal place and no notification is raised. Any later serialization then writes
                // 1.0, not 1.00.
                if ((this.DNAmountField.Equals(value) != true))
                {
                    this.DNAmountField = value;
                    this.RaisePropertyChanged("DNAmount");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DNApplied
        {
            get
            {
                return this.DNAppliedField;
            }
            set
            {
                // bool.Equals leaves only two transitions that notify, false to true and true to
                // false; assigning false to a new row is silent.
                if ((this.DNAppliedField.Equals(value) != true))
                {
                    this.DNAppliedField = value;
                    this.RaisePropertyChanged("DNApplied");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DNAppliedTo
        {
            get
            {
                return this.DNAppliedToField;
            }
            set
            {
                // A null stored value and a non-null new one are never the same reference, so
                // setting text for the first time always notifies.
                if ((object.ReferenceEquals(this.DNAppliedToField, value) != true))
                {
                    this.DNAppliedToField = value;
                    this.RaisePropertyChanged("DNAppliedTo");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DNComments
        {
            get
            {
                return this.DNCommentsField;
            }
            set
            {
                // Any string passes through unchanged, with no trimming or length check, so what
                // is assigned is exactly what the serializer writes.
                if ((object.ReferenceEquals(this.DNCommentsField, value) != true))
                {
                    this.DNCommentsField = value;
                    this.RaisePropertyChanged("DNComments");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DNCustNbr
        {
            get
            {
                return this.DNCustNbrField;
            }
            set
            {
                // Although this property's name ends like the integer CustNum, it holds a string
                // in a separate field, and setting either one leaves the other untouched.
                if ((object.ReferenceEquals(this.DNCustNbrField, value) != true))
                {
                    this.DNCustNbrField = value;
                    this.RaisePropertyChanged("DNCustNbr");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DNDate
        {
            get
            {
                return this.DNDateField;
            }
            set
            {
                // The new value is boxed, and Nullable<DateTime>.Equals returns true for null
                // against null and false for null against a date, so clearing or first setting a
                // date notifies. DateTime equality compares ticks only, so a value with the same
                // ticks but a different Kind, for example Local instead of Utc, counts as equal
                // and is not stored.
                if ((this.DNDateField.Equals(value) != true))
                {
                    this.DNDateField = value;
                    this.RaisePropertyChanged("DNDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DNDueDate
        {
            get
            {
                return this.DNDueDateField;
            }
            set
            {
                // Same nullable comparison as DNDate; the two dates are independent, and no
                // ordering between them is checked.
                if ((this.DNDueDateField.Equals(value) != true))
                {
                    this.DNDueDateField = value;
                    this.RaisePropertyChanged("DNDueDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DNInvBalance
        {
            get
            {
                return this.DNInvBalanceField;
            }
            set
            {
                // Negative and zero balances are accepted as they are; the setter only compares
                // and stores.
                if ((this.DNInvBalanceField.Equals(value) != true))
                {
                    this.DNInvBalanceField = value;
                    this.RaisePropertyChanged("DNInvBalance");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DNInvDueDate
        {
            get
            {
                return this.DNInvDueDateField;
            }
            set
            {
                // A third independent nullable date; setting it does not touch DNDate or
                // DNDueDate.
                if ((this.DNInvDueDateField.Equals(value) != true))
                {
                    this.DNInvDueDateField = value;
                    this.RaisePropertyChanged("DNInvDueDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DNInvLegalNbr
        {
            get
            {
                return this.DNInvLegalNbrField;
            }
            set
            {
                // Stored as text, unlike the integer DNInvNbr beside it; the two fields are never
                // reconciled here.
                if ((object.ReferenceEquals(this.DNInvLegalNbrField, value) != true))
                {
                    this.DNInvLegalNbrField = value;
                    this.RaisePropertyChanged("DNInvLegalNbr");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DNInvNbr
        {
            get
            {
                return this.DNInvNbrField;
            }
            set
            {
                // Any int is accepted, including 0 and negative values, since no range check is
                // made.
                if ((this.DNInvNbrField.Equals(value) != true))
                {
                    this.DNInvNbrField = value;
                    this.RaisePropertyChanged("DNInvNbr");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DNInvoiceClsd
        {
            get
            {
                return this.DNInvoiceClsdField;
            }
            set
            {
                // Like every bool member here, an element missing from an incoming message leaves
                // the field at false and raises nothing.
                if ((this.DNInvoiceClsdField.Equals(value) != true))
                {
                    this.DNInvoiceClsdField = value;
                    this.RaisePropertyChanged("DNInvoiceClsd");
                }
            }
        }

        /// <summary>
        /// Ordinal ordering puts this member after DNInvoiceClsd even though the name starts with
        /// D. The uppercase N of DN (code 0x4E) sorts before the lowercase e of De (0x65), so a
        /// serializer that checks element order expects DebitNoteID to arrive after all the DN
        /// members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DebitNoteID
        {
            get
            {
                return this.DebitNoteIDField;
            }
            set
            {
                if ((this.DebitNoteIDField.Equals(value) != true))
                {
                    this.DebitNoteIDField = value;
                    this.RaisePropertyChanged("DebitNoteID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDNAmount
        {
            get
            {
                return this.DocDNAmountField;
            }
            set
            {
                // Kept apart from DNAmount; assigning one never updates the other, so callers must
                // set both when both are needed.
                if ((this.DocDNAmountField.Equals(value) != true))
                {
                    this.DocDNAmountField = value;
                    this.RaisePropertyChanged("DocDNAmount");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupID
        {
            get
            {
                return this.GroupIDField;
            }
            set
            {
                // Reference comparison applies here too, so reassigning a group identifier with
                // equal text but a new instance raises a notification.
                if ((object.ReferenceEquals(this.GroupIDField, value) != true))
                {
                    this.GroupIDField = value;
                    this.RaisePropertyChanged("GroupID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int InvNbrAssigned
        {
            get
            {
                return this.InvNbrAssignedField;
            }
            set
            {
                // Integer equality means only a different number triggers storage and
                // notification.
                if ((this.InvNbrAssignedField.Equals(value) != true))
                {
                    this.InvNbrAssignedField = value;
                    this.RaisePropertyChanged("InvNbrAssigned");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvcChanged
        {
            get
            {
                return this.InvcChangedField;
            }
            set
            {
                // The notification name InvcChanged is spelled as the property is, not as the
                // similar prefix Inv used elsewhere, and must stay that way to match the property.
                if ((this.InvcChangedField.Equals(value) != true))
                {
                    this.InvcChangedField = value;
                    this.RaisePropertyChanged("InvcChanged");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PmtPosted
        {
            get
            {
                return this.PmtPostedField;
            }
            set
            {
                // Setting this flag has no side effect on the amount or date fields; it only
                // stores the bool and notifies.
                if ((this.PmtPostedField.Equals(value) != true))
                {
                    this.PmtPostedField = value;
                    this.RaisePropertyChanged("PmtPosted");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DNAmount
        {
            get
            {
                return this.Rpt1DNAmountField;
            }
            set
            {
                // Rpt1DNAmount, Rpt2DNAmount and Rpt3DNAmount are three independent decimals;
                // setting one neither computes nor changes the others.
                if ((this.Rpt1DNAmountField.Equals(value) != true))
                {
                    this.Rpt1DNAmountField = value;
                    this.RaisePropertyChanged("Rpt1DNAmount");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DNAmount
        {
            get
            {
                return this.Rpt2DNAmountField;
            }
            set
            {
                // Same decimal comparison as Rpt1DNAmount, so a value that differs only in
                // trailing zeros is ignored.
                if ((this.Rpt2DNAmountField.Equals(value) != true))
                {
                    this.Rpt2DNAmountField = value;
                    this.RaisePropertyChanged("Rpt2DNAmount");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DNAmount
        {
            get
            {
                return this.Rpt3DNAmountField;
            }
            set
            {
                // Ordinal ordering places the three Rpt members after PmtPosted and before
                // SysRevID, matching their declaration order.
                if ((this.Rpt3DNAmountField.Equals(value) != true))
                {
                    this.Rpt3DNAmountField = value;
                    this.RaisePropertyChanged("Rpt3DNAmount");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID
        {
            get
            {
                return this.SysRevIDField;
            }
            set
            {
                // long.Equals compares by value, so a 64-bit number larger than int.MaxValue, such
                // as 3000000000, is compared and stored without truncation.
                if ((this.SysRevIDField.Equals(value) != true))
                {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
    }

    /// <summary>
    /// Shares the pattern of DebNoteRow: its own contract Name with the same namespace string, its
    /// own backing fields, and a notifying setter on each property. Nothing here links the two row
    /// types; each is serialized on its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LegalNumGenOptsRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    public class LegalNumGenOptsRow : IceRow
    {

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        /// <summary>
        /// Starts with no value, so a missing DocumentDate element deserializes as null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DocumentDateField;

        /// <summary>
        /// Held as a string in its own field, separate from the integer TransYear; the code never
        /// derives one from the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DspTransYearField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnablePrefixField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableSuffixField;

        /// <summary>
        /// Any text is accepted, and no set of allowed values is enforced in this class.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GenerationTypeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumberField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumberIDField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberOptionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberSuffixField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PeriodPrefixField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrefixField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrefixListField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowDspTransYearField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowTransPeriodField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranDocTypeIDField;

        /// <summary>
        /// Both period and year are plain ints with defaults of 0 and no range checks, so 0, 13 or
        /// -1 are stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransPeriodField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransYearField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransYearSuffixField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Company
        {
            get
            {
                return this.CompanyField;
            }
            set
            {
                // Reference comparison: reassigning the same string instance is skipped, while an
                // equal-text copy notifies.
                if ((object.ReferenceEquals(this.CompanyField, value) != true))
                {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                // Free text, stored and sent as assigned.
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DocumentDate
        {
            get
            {
                return this.DocumentDateField;
            }
            set
            {
                // Nullable comparison as in DebNoteRow: null to null is silent, null to a date
                // notifies, and dates with equal ticks but a different Kind count as equal.
                if ((this.DocumentDateField.Equals(value) != true))
                {
                    this.DocumentDateField = value;
                    this.RaisePropertyChanged("DocumentDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DspTransYear
        {
            get
            {
                return this.DspTransYearField;
            }
            set
            {
                // Keeps the exact string assigned; no formatting against TransYear happens here.
                if ((object.ReferenceEquals(this.DspTransYearField, value) != true))
                {
                    this.DspTransYearField = value;
                    this.RaisePropertyChanged("DspTransYear");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnablePrefix
        {
            get
            {
                return this.EnablePrefixField;
            }
            set
            {
                // EnablePrefix and EnableSuffix are only stored flags; nothing in this class
                // checks them before Prefix or NumberSuffix is set.
                if ((this.EnablePrefixField.Equals(value) != true))
                {
                    this.EnablePrefixField = value;
                    this.RaisePropertyChanged("EnablePrefix");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableSuffix
        {
            get
            {
                return this.EnableSuffixField;
            }
            set
            {
                // Changing this flag does not clear or alter NumberSuffix.
                if ((this.EnableSuffixField.Equals(value) != true))
                {
                    this.EnableSuffixField = value;
                    this.RaisePropertyChanged("EnableSuffix");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GenerationType
        {
            get
            {
                return this.GenerationTypeField;
            }
            set
            {
                // Text comparison is by reference, so casing differences or equal copies are both
                // treated as changes.
                if ((object.ReferenceEquals(this.GenerationTypeField, value) != true))
                {
                    this.GenerationTypeField = value;
                    this.RaisePropertyChanged("GenerationType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumber
        {
            get
            {
                return this.LegalNumberField;
            }
            set
            {
                // The number is stored as given and is not built here from Prefix, NumberSuffix or
                // the year and period fields.
                if ((object.ReferenceEquals(this.LegalNumberField, value) != true))
                {
                    this.LegalNumberField = value;
                    this.RaisePropertyChanged("LegalNumber");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumberID
        {
            get
            {
                return this.LegalNumberIDField;
            }
            set
            {
                // Stored separately from LegalNumber; setting one never fills in the other.
                if ((object.ReferenceEquals(this.LegalNumberIDField, value) != true))
                {
                    this.LegalNumberIDField = value;
                    this.RaisePropertyChanged("LegalNumberID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberOption
        {
            get
            {
                return this.NumberOptionField;
            }
            set
            {
                // No list of valid options is checked; any string, including null, is kept.
                if ((object.ReferenceEquals(this.NumberOptionField, value) != true))
                {
                    this.NumberOptionField = value;
                    this.RaisePropertyChanged("NumberOption");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberSuffix
        {
            get
            {
                return this.NumberSuffixField;
            }
            set
            {
                // Null and empty string are different values here: moving from null to an empty
                // string is a change and notifies.
                if ((object.ReferenceEquals(this.NumberSuffixField, value) != true))
                {
                    this.NumberSuffixField = value;
                    this.RaisePropertyChanged("NumberSuffix");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PeriodPrefix
        {
            get
            {
                return this.PeriodPrefixField;
            }
            set
            {
                // Ordinal ordering puts PeriodPrefix before Prefix, since the lowercase e of Pe
                // (0x65) sorts ahead of r (0x72).
                if ((object.ReferenceEquals(this.PeriodPrefixField, value) != true))
                {
                    this.PeriodPrefixField = value;
                    this.RaisePropertyChanged("PeriodPrefix");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Prefix
        {
            get
            {
                return this.PrefixField;
            }
            set
            {
                // Prefix sorts before PrefixList, because a name that is a leading part of a
                // longer one comes first in ordinal order.
                if ((object.ReferenceEquals(this.PrefixField, value) != true))
                {
                    this.PrefixField = value;
                    this.RaisePropertyChanged("Prefix");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrefixList
        {
            get
            {
                return this.PrefixListField;
            }
            set
            {
                // Kept as one string; this class does not split or validate it against Prefix.
                if ((object.ReferenceEquals(this.PrefixListField, value) != true))
                {
                    this.PrefixListField = value;
                    this.RaisePropertyChanged("PrefixList");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowDspTransYear
        {
            get
            {
                return this.ShowDspTransYearField;
            }
            set
            {
                // Only a flag; it does not hide or clear DspTransYear in this class.
                if ((this.ShowDspTransYearField.Equals(value) != true))
                {
                    this.ShowDspTransYearField = value;
                    this.RaisePropertyChanged("ShowDspTransYear");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowTransPeriod
        {
            get
            {
                return this.ShowTransPeriodField;
            }
            set
            {
                // Like ShowDspTransYear, it only stores and notifies.
                if ((this.ShowTransPeriodField.Equals(value) != true))
                {
                    this.ShowTransPeriodField = value;
                    this.RaisePropertyChanged("ShowTransPeriod");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TranDocTypeID
        {
            get
            {
                return this.TranDocTypeIDField;
            }
            set
            {
                // TranDocTypeID sorts before TransPeriod because the uppercase D (0x44) after Tran
                // precedes the lowercase s (0x73).
                if ((object.ReferenceEquals(this.TranDocTypeIDField, value) != true))
                {
                    this.TranDocTypeIDField = value;
                    this.RaisePropertyChanged("TranDocTypeID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TransPeriod
        {
            get
            {
                return this.TransPeriodField;
            }
            set
            {
                // Assigning 0 to a fresh row is silent, since the default is already 0.
                if ((this.TransPeriodField.Equals(value) != true))
                {
                    this.TransPeriodField = value;
                    this.RaisePropertyChanged("TransPeriod");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TransYear
        {
            get
            {
                return this.TransYearField;
            }
            set
            {
                // A plain int with no range check, independent of the text DspTransYear and
                // TransYearSuffix.
                if ((this.TransYearField.Equals(value) != true))
                {
                    this.TransYearField = value;
                    this.RaisePropertyChanged("TransYear");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TransYearSuffix
        {
            get
            {
                return this.TransYearSuffixField;
            }
            set
            {
                // Last member in ordinal order, so it is the final element this class contributes
                // when the row is serialized.
                if ((object.ReferenceEquals(this.TransYearSuffixField, value) != true))
                {
                    this.TransYearSuffixField = value;
                    this.RaisePropertyChanged("TransYearSuffix");
                }
            }
        }
    }
}
