/*
 * Holds one row of job production data as a WCF data contract, so a service client can send and
 * receive it as XML under the Erp.Tablesets data contract namespace. Each value lives in a private
 * field and is reached through a public property marked as a data member, and the serializer reads
 * and writes through those properties. Every setter first compares the incoming value with the
 * stored one. Only when they differ does it store the value and call RaisePropertyChanged with the
 * property's own name, so listeners hear only about real changes. String setters compare by
 * reference and value-type setters compare by value, which gives the two groups different edge
 * cases.
 */
namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="JobProdRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public partial class JobProdRow : object, IceRow {
        
        /// <summary>
        /// OptionalField lets the runtime serializers accept a stream that lacks this field instead
        /// of failing. The same attribute sits on every field below, so any of them may be absent.
        /// An absent string stays null, an absent number stays zero, and an absent bool stays
        /// false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AsmPartDescField;
        
        /// <summary>
        /// Read and write this field only through the AsmPartNum property. Assigning the field
        /// directly skips the comparison and the RaisePropertyChanged call, so listeners would
        /// never learn of the change.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AsmPartNumField;
        
        /// <summary>
        /// A plain int with no range check, so the setter accepts any value, negatives included.
        /// Zero is both the default and a legal value, so a row that never received a value and a
        /// row explicitly set to 0 cannot be told apart.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        /// <summary>
        /// An int compared by value in its setter. Assigning the same number twice notifies only
        /// the first time, and only if that number differs from the starting 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CallLineField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallLineLineDescField;
        
        /// <summary>
        /// Defaults to 0 like the other int fields. Nothing in the class ties it to CallLine, so
        /// the two can be set independently and in any order.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CallNumField;
        
        /// <summary>
        /// Starts as null until a value is assigned or deserialized. The Company setter treats null
        /// and any non-null string as different, so the first non-null assignment always notifies.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNameField;
        
        /// <summary>
        /// DemandContractNum, DemandDtlSeq, DemandHeadSeq and DemandScheduleSeq are separate ints
        /// with no shared validation. Setting one never changes or checks the others.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandContractNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandDtlSeqField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandHeadSeqField;
        
        /// <summary>
        /// A free-form string field. The class imposes no length or allowed-value rule, so whatever
        /// the service sends is stored unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandLinkSourceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandLinkStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandScheduleSeqField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IUMField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JHPartDescField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JHPartNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JobNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JobNumPartDescriptionField;
        
        /// <summary>
        /// Decimal keeps the scale it was given, for example 1.0 versus 1.00. The setter's value
        /// comparison ignores scale, as the MakeToJobQty setter shows.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MakeToJobQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MakeToStockQtyField;
        
        /// <summary>
        /// Stored as an unrestricted string. The class does not check it against MakeToJobQty or
        /// MakeToStockQty, so the three can hold any combination.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeToTypeField;
        
        /// <summary>
        /// No code here compares the other quantity fields against this value. A quantity larger
        /// than MaxAllowedQty is stored without complaint.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MaxAllowedQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MtlPartDescField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MtlPartNumField;
        
        /// <summary>
        /// One of several decimal quantity fields (OrdWIPQty, StkWIPQty, WIPQty and others). The
        /// class keeps no sum or relation between them, so each must be set on its own.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OrdWIPQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderLineField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderLineLineDescField;
        
        /// <summary>
        /// OrderNum, OrderLine and OrderRelNum are independent ints. A change to one raises a
        /// notification only for that one property name.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCardMemberNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCurrencyCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderRelNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OurStockQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartIUMField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartPartDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartPricePerCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartSalesUMField;
        
        /// <summary>
        /// A decimal default of 0 when absent. The class never divides by it or applies it, so a
        /// zero here causes no error at this level.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PartSellingFactorField;
        
        /// <summary>
        /// The bool fields default to false when absent, so an absent flag reads the same as one
        /// explicitly sent as false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartTrackDimensionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartTrackLotsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartTrackSerialNumField;
        
        /// <summary>
        /// The only Guid field. When absent it keeps the all-default Guid.Empty value, and its
        /// setter compares by value, so assigning Guid.Empty to a fresh row raises no notification.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid PlanIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlanUserIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlantField;
        
        /// <summary>
        /// ProdQty accepts any decimal, zero and negatives included. No check against ReceivedQty
        /// or ShippedQty exists in this class.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ProdQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PullFromStockWarehouseCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PullFromStockWarehouseDescField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ReceivedQtyField;
        
        /// <summary>
        /// The only nullable value in the row. Null means no date was supplied, which is distinct
        /// from DateTime.MinValue, and null is the starting state.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ShipByField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ShippedQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SplitQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StkWIPQtyField;
        
        /// <summary>
        /// The only 64-bit field. Values beyond Int32.MaxValue (2,147,483,647) fit without
        /// overflow, unlike the int fields.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        /// <summary>
        /// TFLineNum and TFOrdNum are strings, while TFOrdLine is an int. Their setters therefore
        /// use reference comparison for the first two and value comparison for the third.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TFLineNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TFOrdLineField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TFOrdNumField;
        
        /// <summary>
        /// TargetAssemblySeq and TargetMtlSeq default to 0 and are not validated against
        /// TargetJobNum. Any combination is accepted.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TargetAssemblySeqField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TargetJobNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TargetMtlSeqField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalSplitQuantityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TrackSerialNumbersField;
        
        /// <summary>
        /// A bool the class never computes from the other fields. It holds whatever was last
        /// assigned or deserialized, false by default.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WIPQtyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarehouseCodeField;
        
        /// <summary>
        /// The last field, likewise reached only through its property.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarehouseCodeDescriptionField;
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AsmPartDesc {
            // Returns the field as it stands with no lazy default. A string property that was
            // never set returns null, so callers must handle null.
            get {
                return this.AsmPartDescField;
            }
            // DataMember sits on the property, not the field, so DataContractSerializer writes
            // each value through this setter during deserialization. Every incoming value that
            // differs from the default therefore also triggers RaisePropertyChanged.
            set {
                // ReferenceEquals checks instance identity, not text. Passing the same string
                // object twice does nothing. Passing a different object holding the same
                // characters, such as one built at run time, counts as a change, stores the new
                // object and notifies again.
                if ((object.ReferenceEquals(this.AsmPartDescField, value) != true)) {
                    this.AsmPartDescField = value;
                    // The store happens before the notification, so a handler that reads
                    // AsmPartDesc during the callback already sees the new value.
                    this.RaisePropertyChanged("AsmPartDesc");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AsmPartNum {
            // The class carries DebuggerStepThrough, so a debugger steps over this accessor and
            // the others rather than into them. Set a breakpoint inside to stop here.
            get {
                return this.AsmPartNumField;
            }
            set {
                // Null to null is reference-equal, so clearing an already-null value raises
                // nothing. Setting null over a non-null value is a change and notifies.
                if ((object.ReferenceEquals(this.AsmPartNumField, value) != true)) {
                    this.AsmPartNumField = value;
                    // The literal must match the property name exactly. If the property is renamed
                    // without updating this string, listeners are told about a property that does
                    // not exist.
                    this.RaisePropertyChanged("AsmPartNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            // DataMember has no Name, so the XML element is named after the property, BitFlag
            // here. Renaming the property changes what is sent and what is read back.
            get {
                return this.BitFlagField;
            }
            set {
                // int.Equals compares numeric value. Setting 7 over 7 is skipped, and setting 7
                // over the default 0 stores it and notifies.
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CallLine {
            get {
                return this.CallLineField;
            }
            set {
                // Same value comparison as BitFlag. Reassigning the current number is a no-op, so
                // code that re-applies a whole row only notifies for the fields that actually
                // moved.
                if ((this.CallLineField.Equals(value) != true)) {
                    this.CallLineField = value;
                    this.RaisePropertyChanged("CallLine");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CallLineLineDesc {
            get {
                return this.CallLineLineDescField;
            }
            set {
                // Reference comparison again. An equal string read back from another source is a
                // different object, so it still counts as a change.
                if ((object.ReferenceEquals(this.CallLineLineDescField, value) != true)) {
                    this.CallLineLineDescField = value;
                    this.RaisePropertyChanged("CallLineLineDesc");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CallNum {
            get {
                return this.CallNumField;
            }
            set {
                // With no DataMember Order set, the serializer orders elements alphabetically by
                // name. The properties here already run in that order, so rearranging them in
                // source does not change the XML order.
                if ((this.CallNumField.Equals(value) != true)) {
                    this.CallNumField = value;
                    this.RaisePropertyChanged("CallNum");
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
                // Example: with the field null, assigning "A" notifies once. Assigning that same
                // instance again does nothing. Assigning another instance that also reads "A"
                // notifies a second time.
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustID {
            get {
                return this.CustIDField;
            }
            set {
                // DataMember leaves IsRequired false, so a reply that omits CustID deserializes
                // without error and leaves this value null.
                if ((object.ReferenceEquals(this.CustIDField, value) != true)) {
                    this.CustIDField = value;
                    this.RaisePropertyChanged("CustID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustName {
            get {
                return this.CustNameField;
            }
            set {
                // No trimming or normalising happens before the comparison, so "x" and "x " differ
                // and both are stored exactly as given.
                if ((object.ReferenceEquals(this.CustNameField, value) != true)) {
                    this.CustNameField = value;
                    this.RaisePropertyChanged("CustName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandContractNum {
            get {
                return this.DemandContractNumField;
            }
            set {
                // The Demand sequence setters each notify under their own name. A caller watching
                // for a single combined change has to listen for all four names.
                if ((this.DemandContractNumField.Equals(value) != true)) {
                    this.DemandContractNumField = value;
                    this.RaisePropertyChanged("DemandContractNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandDtlSeq {
            get {
                return this.DemandDtlSeqField;
            }
            set {
                // Value comparison means setting DemandDtlSeq back to its current number is
                // silently ignored.
                if ((this.DemandDtlSeqField.Equals(value) != true)) {
                    this.DemandDtlSeqField = value;
                    this.RaisePropertyChanged("DemandDtlSeq");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandHeadSeq {
            get {
                return this.DemandHeadSeqField;
            }
            set {
                if ((this.DemandHeadSeqField.Equals(value) != true)) {
                    this.DemandHeadSeqField = value;
                    this.RaisePropertyChanged("DemandHeadSeq");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandLinkSource {
            get {
                return this.DemandLinkSourceField;
            }
            set {
                // Reference comparison. Re-reading the same status text from the service produces
                // new string objects, so it notifies even when the text is unchanged.
                if ((object.ReferenceEquals(this.DemandLinkSourceField, value) != true)) {
                    this.DemandLinkSourceField = value;
                    this.RaisePropertyChanged("DemandLinkSource");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandLinkStatus {
            get {
                return this.DemandLinkStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandLinkStatusField, value) != true)) {
                    this.DemandLinkStatusField = value;
                    this.RaisePropertyChanged("DemandLinkStatus");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandScheduleSeq {
            get {
                return this.DemandScheduleSeqField;
            }
            set {
                // Another int setter following the same compare, store and notify order.
                if ((this.DemandScheduleSeqField.Equals(value) != true)) {
                    this.DemandScheduleSeqField = value;
                    this.RaisePropertyChanged("DemandScheduleSeq");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IUM {
            get {
                return this.IUMField;
            }
            set {
                // IUM and PartIUM are separate strings. Changing one neither copies to nor checks
                // the other.
                if ((object.ReferenceEquals(this.IUMField, value) != true)) {
                    this.IUMField = value;
                    this.RaisePropertyChanged("IUM");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JHPartDesc {
            get {
                return this.JHPartDescField;
            }
            set {
                if ((object.ReferenceEquals(this.JHPartDescField, value) != true)) {
                    this.JHPartDescField = value;
                    this.RaisePropertyChanged("JHPartDesc");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JHPartNum {
            get {
                return this.JHPartNumField;
            }
            set {
                // JHPartNum, MtlPartNum, AsmPartNum and PartNum are four independent strings. No
                // setter keeps them in step.
                if ((object.ReferenceEquals(this.JHPartNumField, value) != true)) {
                    this.JHPartNumField = value;
                    this.RaisePropertyChanged("JHPartNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JobNum {
            get {
                return this.JobNumField;
            }
            set {
                // JobNum accepts any string, null included. Nothing here links it to TargetJobNum.
                if ((object.ReferenceEquals(this.JobNumField, value) != true)) {
                    this.JobNumField = value;
                    this.RaisePropertyChanged("JobNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string JobNumPartDescription {
            get {
                return this.JobNumPartDescriptionField;
            }
            set {
                // Reference comparison. A null-to-null assignment is the only way a description is
                // set without effect when the caller builds new strings.
                if ((object.ReferenceEquals(this.JobNumPartDescriptionField, value) != true)) {
                    this.JobNumPartDescriptionField = value;
                    this.RaisePropertyChanged("JobNumPartDescription");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MakeToJobQty {
            get {
                return this.MakeToJobQtyField;
            }
            set {
                // decimal.Equals compares numeric value only, so with 1.0 stored, assigning 1.00
                // counts as equal. The field keeps 1.0 with its old scale and no notification is
                // raised.
                if ((this.MakeToJobQtyField.Equals(value) != true)) {
                    this.MakeToJobQtyField = value;
                    this.RaisePropertyChanged("MakeToJobQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MakeToStockQty {
            get {
                return this.MakeToStockQtyField;
            }
            set {
                // Same decimal rule: 0 and 0.00 are equal, so assigning 0.00 to a fresh row
                // changes nothing and stays silent.
                if ((this.MakeToStockQtyField.Equals(value) != true)) {
                    this.MakeToStockQtyField = value;
                    this.RaisePropertyChanged("MakeToStockQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MakeToType {
            get {
                return this.MakeToTypeField;
            }
            set {
                // Reference comparison. Any non-null string replaces a null MakeToType and
                // notifies.
                if ((object.ReferenceEquals(this.MakeToTypeField, value) != true)) {
                    this.MakeToTypeField = value;
                    this.RaisePropertyChanged("MakeToType");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaxAllowedQty {
            get {
                return this.MaxAllowedQtyField;
            }
            set {
                // The setter accepts negatives and zero. The value is stored as given with no
                // clamping.
                if ((this.MaxAllowedQtyField.Equals(value) != true)) {
                    this.MaxAllowedQtyField = value;
                    this.RaisePropertyChanged("MaxAllowedQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MtlPartDesc {
            get {
                return this.MtlPartDescField;
            }
            set {
                if ((object.ReferenceEquals(this.MtlPartDescField, value) != true)) {
                    this.MtlPartDescField = value;
                    this.RaisePropertyChanged("MtlPartDesc");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MtlPartNum {
            get {
                return this.MtlPartNumField;
            }
            set {
                // Follows the same reference rule as the other string setters. Only an assignment
                // of the identical instance is skipped.
                if ((object.ReferenceEquals(this.MtlPartNumField, value) != true)) {
                    this.MtlPartNumField = value;
                    this.RaisePropertyChanged("MtlPartNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OrdWIPQty {
            get {
                return this.OrdWIPQtyField;
            }
            set {
                // Decimal value comparison. A change from 2.50 to 2.5 is skipped, while 2.5 to 2.6
                // is stored and announced.
                if ((this.OrdWIPQtyField.Equals(value) != true)) {
                    this.OrdWIPQtyField = value;
                    this.RaisePropertyChanged("OrdWIPQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderLine {
            get {
                return this.OrderLineField;
            }
            set {
                // Int value comparison. The only side effect beyond storing is the OrderLine
                // notification.
                if ((this.OrderLineField.Equals(value) != true)) {
                    this.OrderLineField = value;
                    this.RaisePropertyChanged("OrderLine");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderLineLineDesc {
            get {
                return this.OrderLineLineDescField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderLineLineDescField, value) != true)) {
                    this.OrderLineLineDescField = value;
                    this.RaisePropertyChanged("OrderLineLineDesc");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNum {
            get {
                return this.OrderNumField;
            }
            set {
                // OrderNum is an int, so values above 2,147,483,647 cannot be represented here.
                // The setter itself performs no range check.
                if ((this.OrderNumField.Equals(value) != true)) {
                    this.OrderNumField = value;
                    this.RaisePropertyChanged("OrderNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCardMemberName {
            get {
                return this.OrderNumCardMemberNameField;
            }
            set {
                // Reference comparison, so a null sent for a row that already holds a name clears
                // it and notifies.
                if ((object.ReferenceEquals(this.OrderNumCardMemberNameField, value) != true)) {
                    this.OrderNumCardMemberNameField = value;
                    this.RaisePropertyChanged("OrderNumCardMemberName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCurrencyCode {
            get {
                return this.OrderNumCurrencyCodeField;
            }
            set {
                // Stored as given. The class does not check that it is a recognised currency code.
                if ((object.ReferenceEquals(this.OrderNumCurrencyCodeField, value) != true)) {
                    this.OrderNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("OrderNumCurrencyCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderRelNum {
            get {
                return this.OrderRelNumField;
            }
            set {
                // OrderRelNum follows the int setter pattern and defaults to 0 when the element is
                // missing.
                if ((this.OrderRelNumField.Equals(value) != true)) {
                    this.OrderRelNumField = value;
                    this.RaisePropertyChanged("OrderRelNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OurStockQty {
            get {
                return this.OurStockQtyField;
            }
            set {
                // Decimal value comparison. Scale-only differences do not count as changes.
                if ((this.OurStockQtyField.Equals(value) != true)) {
                    this.OurStockQtyField = value;
                    this.RaisePropertyChanged("OurStockQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartIUM {
            get {
                return this.PartIUMField;
            }
            set {
                if ((object.ReferenceEquals(this.PartIUMField, value) != true)) {
                    this.PartIUMField = value;
                    this.RaisePropertyChanged("PartIUM");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNum {
            get {
                return this.PartNumField;
            }
            set {
                // PartNum is not validated or normalised. Case and spacing are kept exactly, and
                // any new instance counts as a change.
                if ((object.ReferenceEquals(this.PartNumField, value) != true)) {
                    this.PartNumField = value;
                    this.RaisePropertyChanged("PartNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartPartDescription {
            get {
                return this.PartPartDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PartPartDescriptionField, value) != true)) {
                    this.PartPartDescriptionField = value;
                    this.RaisePropertyChanged("PartPartDescription");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartPricePerCode {
            get {
                return this.PartPricePerCodeField;
            }
            set {
                // String reference comparison, so the same text from a new object still notifies.
                if ((object.ReferenceEquals(this.PartPricePerCodeField, value) != true)) {
                    this.PartPricePerCodeField = value;
                    this.RaisePropertyChanged("PartPricePerCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartSalesUM {
            get {
                return this.PartSalesUMField;
            }
            set {
                if ((object.ReferenceEquals(this.PartSalesUMField, value) != true)) {
                    this.PartSalesUMField = value;
                    this.RaisePropertyChanged("PartSalesUM");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PartSellingFactor {
            get {
                return this.PartSellingFactorField;
            }
            set {
                // Decimal value comparison. A 0 default is not replaced by 0.0, and no
                // notification fires for it.
                if ((this.PartSellingFactorField.Equals(value) != true)) {
                    this.PartSellingFactorField = value;
                    this.RaisePropertyChanged("PartSellingFactor");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartTrackDimension {
            get {
                return this.PartTrackDimensionField;
            }
            set {
                // bool.Equals means only a real flip from false to true, or back, stores and
                // notifies.
                if ((this.PartTrackDimensionField.Equals(value) != true)) {
                    this.PartTrackDimensionField = value;
                    this.RaisePropertyChanged("PartTrackDimension");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartTrackLots {
            get {
                return this.PartTrackLotsField;
            }
            set {
                // Setting false on a fresh row is ignored because false is already the default.
                if ((this.PartTrackLotsField.Equals(value) != true)) {
                    this.PartTrackLotsField = value;
                    this.RaisePropertyChanged("PartTrackLots");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartTrackSerialNum {
            get {
                return this.PartTrackSerialNumField;
            }
            set {
                // PartTrackSerialNum and TrackSerialNumbers are separate bools. Neither setter
                // updates the other.
                if ((this.PartTrackSerialNumField.Equals(value) != true)) {
                    this.PartTrackSerialNumField = value;
                    this.RaisePropertyChanged("PartTrackSerialNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PlanID {
            get {
                return this.PlanIDField;
            }
            set {
                // Guid.Equals compares all 128 bits, so only a different Guid triggers the store
                // and notification.
                if ((this.PlanIDField.Equals(value) != true)) {
                    this.PlanIDField = value;
                    this.RaisePropertyChanged("PlanID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PlanUserID {
            get {
                return this.PlanUserIDField;
            }
            set {
                // Reference comparison on PlanUserID, with the same null and new-instance
                // behaviour as the other string setters.
                if ((object.ReferenceEquals(this.PlanUserIDField, value) != true)) {
                    this.PlanUserIDField = value;
                    this.RaisePropertyChanged("PlanUserID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Plant {
            get {
                return this.PlantField;
            }
            set {
                // Plant is stored exactly as given with no lookup or validation in this class.
                if ((object.ReferenceEquals(this.PlantField, value) != true)) {
                    this.PlantField = value;
                    this.RaisePropertyChanged("Plant");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ProdQty {
            get {
                return this.ProdQtyField;
            }
            set {
                // Decimal value comparison. ProdQty 10 and 10.000 are equal, so the older scale is
                // kept.
                if ((this.ProdQtyField.Equals(value) != true)) {
                    this.ProdQtyField = value;
                    this.RaisePropertyChanged("ProdQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PullFromStockWarehouseCode {
            get {
                return this.PullFromStockWarehouseCodeField;
            }
            set {
                // PullFromStockWarehouseCode and WarehouseCode are independent strings. Setting
                // one leaves the other untouched.
                if ((object.ReferenceEquals(this.PullFromStockWarehouseCodeField, value) != true)) {
                    this.PullFromStockWarehouseCodeField = value;
                    this.RaisePropertyChanged("PullFromStockWarehouseCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PullFromStockWarehouseDesc {
            get {
                return this.PullFromStockWarehouseDescField;
            }
            set {
                if ((object.ReferenceEquals(this.PullFromStockWarehouseDescField, value) != true)) {
                    this.PullFromStockWarehouseDescField = value;
                    this.RaisePropertyChanged("PullFromStockWarehouseDesc");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReceivedQty {
            get {
                return this.ReceivedQtyField;
            }
            set {
                // Decimal value comparison. ReceivedQty is not checked against ProdQty or
                // ShippedQty.
                if ((this.ReceivedQtyField.Equals(value) != true)) {
                    this.ReceivedQtyField = value;
                    this.RaisePropertyChanged("ReceivedQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ShipBy {
            get {
                return this.ShipByField;
            }
            set {
                // Nullable Equals treats null and null as equal and null versus a date as
                // different. Between two dates it compares ticks and ignores DateTimeKind, so a
                // UTC and a local value with the same ticks count as equal, and the old Kind is
                // kept.
                if ((this.ShipByField.Equals(value) != true)) {
                    this.ShipByField = value;
                    this.RaisePropertyChanged("ShipBy");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ShippedQty {
            get {
                return this.ShippedQtyField;
            }
            set {
                // Same decimal rule as the other quantities. Only a numeric difference is stored
                // and announced.
                if ((this.ShippedQtyField.Equals(value) != true)) {
                    this.ShippedQtyField = value;
                    this.RaisePropertyChanged("ShippedQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SplitQty {
            get {
                return this.SplitQtyField;
            }
            set {
                // SplitQty is not added into TotalSplitQuantity here. Each holds whatever was last
                // assigned.
                if ((this.SplitQtyField.Equals(value) != true)) {
                    this.SplitQtyField = value;
                    this.RaisePropertyChanged("SplitQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StkWIPQty {
            get {
                return this.StkWIPQtyField;
            }
            set {
                if ((this.StkWIPQtyField.Equals(value) != true)) {
                    this.StkWIPQtyField = value;
                    this.RaisePropertyChanged("StkWIPQty");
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
                // long.Equals compares the full 64 bits, so even a change only in the high bits is
                // detected and notified.
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TFLineNum {
            get {
                return this.TFLineNumField;
            }
            set {
                // TFLineNum is a string, so unlike the int TFOrdLine it uses reference comparison
                // and may be null.
                if ((object.ReferenceEquals(this.TFLineNumField, value) != true)) {
                    this.TFLineNumField = value;
                    this.RaisePropertyChanged("TFLineNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TFOrdLine {
            get {
                return this.TFOrdLineField;
            }
            set {
                // TFOrdLine uses int value comparison and defaults to 0 when absent.
                if ((this.TFOrdLineField.Equals(value) != true)) {
                    this.TFOrdLineField = value;
                    this.RaisePropertyChanged("TFOrdLine");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TFOrdNum {
            get {
                return this.TFOrdNumField;
            }
            set {
                if ((object.ReferenceEquals(this.TFOrdNumField, value) != true)) {
                    this.TFOrdNumField = value;
                    this.RaisePropertyChanged("TFOrdNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TargetAssemblySeq {
            get {
                return this.TargetAssemblySeqField;
            }
            set {
                // TargetAssemblySeq uses int value comparison. Re-setting the current number is a
                // no-op.
                if ((this.TargetAssemblySeqField.Equals(value) != true)) {
                    this.TargetAssemblySeqField = value;
                    this.RaisePropertyChanged("TargetAssemblySeq");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetJobNum {
            get {
                return this.TargetJobNumField;
            }
            set {
                // Reference comparison. TargetJobNum may be null or any string, with no link to
                // JobNum.
                if ((object.ReferenceEquals(this.TargetJobNumField, value) != true)) {
                    this.TargetJobNumField = value;
                    this.RaisePropertyChanged("TargetJobNum");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TargetMtlSeq {
            get {
                return this.TargetMtlSeqField;
            }
            set {
                // TargetMtlSeq follows the int pattern, and its notification names only
                // TargetMtlSeq.
                if ((this.TargetMtlSeqField.Equals(value) != true)) {
                    this.TargetMtlSeqField = value;
                    this.RaisePropertyChanged("TargetMtlSeq");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalSplitQuantity {
            get {
                return this.TotalSplitQuantityField;
            }
            set {
                // Decimal value comparison. TotalSplitQuantity is never computed from SplitQty, so
                // callers must keep the two consistent themselves.
                if ((this.TotalSplitQuantityField.Equals(value) != true)) {
                    this.TotalSplitQuantityField = value;
                    this.RaisePropertyChanged("TotalSplitQuantity");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TrackSerialNumbers {
            get {
                return this.TrackSerialNumbersField;
            }
            set {
                if ((this.TrackSerialNumbersField.Equals(value) != true)) {
                    this.TrackSerialNumbersField = value;
                    this.RaisePropertyChanged("TrackSerialNumbers");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valid {
            get {
                return this.ValidField;
            }
            set {
                // Valid only notifies on an actual flip. Setting true twice raises one
                // notification at most.
                if ((this.ValidField.Equals(value) != true)) {
                    this.ValidField = value;
                    this.RaisePropertyChanged("Valid");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WIPQty {
            get {
                return this.WIPQtyField;
            }
            set {
                // WIPQty is not derived from OrdWIPQty or StkWIPQty. Each of the three is stored
                // on its own.
                if ((this.WIPQtyField.Equals(value) != true)) {
                    this.WIPQtyField = value;
                    this.RaisePropertyChanged("WIPQty");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseCode {
            get {
                return this.WarehouseCodeField;
            }
            set {
                // WarehouseCode and WarehouseCodeDescription are independent, so changing the code
                // does not clear or refresh the description.
                if ((object.ReferenceEquals(this.WarehouseCodeField, value) != true)) {
                    this.WarehouseCodeField = value;
                    this.RaisePropertyChanged("WarehouseCode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseCodeDescription {
            get {
                return this.WarehouseCodeDescriptionField;
            }
            set {
                // The last setter, with the same reference rule: only the identical instance, or
                // null over null, is skipped.
                if ((object.ReferenceEquals(this.WarehouseCodeDescriptionField, value) != true)) {
                    this.WarehouseCodeDescriptionField = value;
                    this.RaisePropertyChanged("WarehouseCodeDescription");
                }
            }
        }
    }
}
