/*
 * Declares the data contracts that carry table sets to and from a sales order service through the
 * data-contract serializer. A shared base class holds unknown extension data and the one
 * PropertyChanged event. Each derived class wraps one or two table objects, exposed as data
 * members. When the declared type is the base, the known-type list lets the serializer build the
 * concrete subtype named in the payload. Setters notify only when a different instance is
 * assigned, and any table property stays null if its element is absent.
 */
namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    /// <summary>
    /// IceTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="IceTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(GlbSugPOChgTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveOTSParamsTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ETCAddrValidationTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdRelJobProdTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderHedListTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdDtlQuoteQtyTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderCustTrkTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SelectSerialNumbersParamsTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SOEntryUIParamsTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdExtSalesOrderTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BOUpdErrorTableset))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SalesOrderTableset))]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class IceTableset : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        // Marked non-serialized so binary or SOAP formatters skip it. The data-contract serializer
        // still fills it through ExtensionData, because that path uses the IExtensibleDataObject
        // interface rather than field serialization.
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Gets or sets structure that contains extra data.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            // Returns whatever the serializer stored for elements this contract does not define,
            // or null if nothing extra arrived.
            get {
                return this.extensionDataField;
            }
            // The serializer writes unknown elements here on read and emits them again on write.
            // Replacing or clearing the object drops those elements from the next outgoing
            // message.
            set {
                this.extensionDataField = value;
            }
        }
        
        // This single event, declared on the base, carries notifications for every table property
        // of every derived table set.
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        // Derived setters call this with their own property name, so the string must match the
        // property exactly or bound listeners will watch the wrong member. It is protected, so
        // only subclasses can raise the event.
        protected void RaisePropertyChanged(string propertyName) {
            // The handler list is copied to a local first, so a listener that unsubscribes on
            // another thread between the check and the call cannot cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the call does nothing, so setting a property on a freshly
            // deserialized object costs only the comparison.
            if ((propertyChanged != null)) {
                // The sender is always this instance, and a new args object is allocated for each
                // change.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// GlbSugPOChgTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="GlbSugPOChgTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GlbSugPOChgTableset : IceTableset {
        
        /// <summary>
        /// OptionalField lets a [Serializable] formatter accept a stream that lacks this field,
        /// leaving it null instead of failing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private GlbSugPOChgTable GlbSugPOChgField;
        
        /// <summary>
        /// With no Name or IsRequired set, the element is named after the property and may be
        /// missing, in which case the property stays null after deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public GlbSugPOChgTable GlbSugPOChg {
            get {
                return this.GlbSugPOChgField;
            }
            set {
                // The comparison is by reference, not by content. Assigning the same table object
                // again, or null when already null, raises nothing, while an equal but distinct
                // table still notifies.
                if ((object.ReferenceEquals(this.GlbSugPOChgField, value) != true)) {
                    this.GlbSugPOChgField = value;
                    // Fires after the field is updated, so a handler reading GlbSugPOChg sees the
                    // new table.
                    this.RaisePropertyChanged("GlbSugPOChg");
                }
            }
        }
    }
    /// <summary>
    /// SaveOTSParamsTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveOTSParamsTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SaveOTSParamsTableset : IceTableset {
        
        /// <summary>
        /// Tolerates streams without this field under [Serializable] formatting, giving null rather
        /// than an error.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SaveOTSParamsTable SaveOTSParamsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SaveOTSParamsTable SaveOTSParams {
            get {
                return this.SaveOTSParamsField;
            }
            set {
                // For example, assigning a new table instance A raises one SaveOTSParams
                // notification, and assigning A a second time raises none, because the reference
                // is unchanged.
                if ((object.ReferenceEquals(this.SaveOTSParamsField, value) != true)) {
                    this.SaveOTSParamsField = value;
                    this.RaisePropertyChanged("SaveOTSParams");
                }
            }
        }
    }
    /// <summary>
    /// ETCAddrValidationTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ETCAddrValidationTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ETCAddrValidationTableset : IceTableset {
        
        /// <summary>
        /// Each of the two table fields can be absent on its own, so either may be null while the
        /// other is filled.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ETCAddressTable ETCAddressField;
        
        /// <summary>
        /// Stored separately from the address table, so reading one member never implies the other
        /// was received.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ETCMessageTable ETCMessageField;
        
        /// <summary>
        /// The data-contract serializer puts base-class members first, then this class's members in
        /// alphabetical order, so ETCAddress precedes ETCMessage on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ETCAddressTable ETCAddress {
            get {
                return this.ETCAddressField;
            }
            set {
                // Only a changed reference updates the field and notifies, so a listener sees at
                // most one ETCAddress event per distinct assignment.
                if ((object.ReferenceEquals(this.ETCAddressField, value) != true)) {
                    this.ETCAddressField = value;
                    this.RaisePropertyChanged("ETCAddress");
                }
            }
        }
        
        /// <summary>
        /// The element name comes from the property, ETCMessage, in the Erp.Tablesets namespace
        /// given by the class contract, not the base's Ice namespace.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ETCMessageTable ETCMessage {
            get {
                return this.ETCMessageField;
            }
            set {
                // Setting this does not touch ETCAddressField, and each property raises its own
                // event name.
                if ((object.ReferenceEquals(this.ETCMessageField, value) != true)) {
                    this.ETCMessageField = value;
                    this.RaisePropertyChanged("ETCMessage");
                }
            }
        }
    }
    /// <summary>
    /// OrdRelJobProdTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrdRelJobProdTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OrdRelJobProdTableset : IceTableset {
        
        /// <summary>
        /// Null until a payload or caller supplies a JobProd table. The OptionalField attribute
        /// keeps older [Serializable] streams readable.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private JobProdTable JobProdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public JobProdTable JobProd {
            get {
                return this.JobProdField;
            }
            set {
                // Replacing the table with a different object notifies once, whereas rows changed
                // inside the same table object go unreported here.
                if ((object.ReferenceEquals(this.JobProdField, value) != true)) {
                    this.JobProdField = value;
                    this.RaisePropertyChanged("JobProd");
                }
            }
        }
    }
    /// <summary>
    /// OrderHedListTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderHedListTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OrderHedListTableset : IceTableset {
        
        /// <summary>
        /// The OrderHedList table arrives wrapped in this table set, and the field stays null when
        /// the element is absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedListTable OrderHedListField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedListTable OrderHedList {
            get {
                return this.OrderHedListField;
            }
            set {
                // Unlike a value check, the reference test also passes when a caller swaps in a
                // copy with identical rows.
                if ((object.ReferenceEquals(this.OrderHedListField, value) != true)) {
                    this.OrderHedListField = value;
                    this.RaisePropertyChanged("OrderHedList");
                }
            }
        }
    }
    /// <summary>
    /// OrdDtlQuoteQtyTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrdDtlQuoteQtyTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OrdDtlQuoteQtyTableset : IceTableset {
        
        /// <summary>
        /// Holds the quote quantity table for this order detail table set, and is optional under
        /// [Serializable] formatting.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuoteQtyTable QuoteQtyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QuoteQtyTable QuoteQty {
            get {
                return this.QuoteQtyField;
            }
            set {
                // A null assignment over an existing table counts as a change and raises QuoteQty
                // with the field now null.
                if ((object.ReferenceEquals(this.QuoteQtyField, value) != true)) {
                    this.QuoteQtyField = value;
                    this.RaisePropertyChanged("QuoteQty");
                }
            }
        }
    }
    /// <summary>
    /// OrderCustTrkTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderCustTrkTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OrderCustTrkTableset : IceTableset {
        
        /// <summary>
        /// Missing from an incoming stream, this field simply remains null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderCustTrkTable OrderCustTrkField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public OrderCustTrkTable OrderCustTrk {
            get {
                return this.OrderCustTrkField;
            }
            set {
                // The name passed must stay "OrderCustTrk" to match the property if either is ever
                // renamed.
                if ((object.ReferenceEquals(this.OrderCustTrkField, value) != true)) {
                    this.OrderCustTrkField = value;
                    this.RaisePropertyChanged("OrderCustTrk");
                }
            }
        }
    }
    /// <summary>
    /// SelectSerialNumbersParamsTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SelectSerialNumbersParamsTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SelectSerialNumbersParamsTableset : IceTableset {
        
        /// <summary>
        /// Optional in [Serializable] streams, and null if the serializer finds no matching
        /// element.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SelectSerialNumbersParamsTable SelectSerialNumbersParamsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SelectSerialNumbersParamsTable SelectSerialNumbersParams {
            get {
                return this.SelectSerialNumbersParamsField;
            }
            set {
                // A different reference updates the field before notifying, and the same reference
                // leaves both the field and listeners untouched.
                if ((object.ReferenceEquals(this.SelectSerialNumbersParamsField, value) != true)) {
                    this.SelectSerialNumbersParamsField = value;
                    this.RaisePropertyChanged("SelectSerialNumbersParams");
                }
            }
        }
    }
    /// <summary>
    /// SOEntryUIParamsTableset
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SOEntryUIParamsTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SOEntryUIParamsTableset : IceTableset {
        
        /// <summary>
        /// The last wrapped table. Like the others, it is null until assigned or deserialized.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SOEntryUIParamsTable SOEntryUIParamsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SOEntryUIParamsTable SOEntryUIParams {
            get {
                return this.SOEntryUIParamsField;
            }
            set {
                // Follows the same rule as every table setter: the reference must differ before
                // the field is written and SOEntryUIParams is announced.
                if ((object.ReferenceEquals(this.SOEntryUIParamsField, value) != true)) {
                    this.SOEntryUIParamsField = value;
                    this.RaisePropertyChanged("SOEntryUIParams");
                }
            }
        }
    }
}
