namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdExtSalesOrderTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class UpdExtSalesOrderTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HedTaxSumTable HedTaxSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OHOrderMscTable OHOrderMscField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderDtlTable OrderDtlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderDtlAttchTable OrderDtlAttchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedTable OrderHedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedAttchTable OrderHedAttchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedUPSTable OrderHedUPSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHistTable OrderHistField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderMscTable OrderMscField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderRelTable OrderRelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderRelTaxTable OrderRelTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderRepCommTable OrderRepCommField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartSubsTable PartSubsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SNFormatTable SNFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SelectedSerialNumbersTable SelectedSerialNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxConnectStatusTable TaxConnectStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HedTaxSumTable HedTaxSum {
            get {
                return this.HedTaxSumField;
            }
            set {
                if ((object.ReferenceEquals(this.HedTaxSumField, value) != true)) {
                    this.HedTaxSumField = value;
                    this.RaisePropertyChanged("HedTaxSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OHOrderMscTable OHOrderMsc {
            get {
                return this.OHOrderMscField;
            }
            set {
                if ((object.ReferenceEquals(this.OHOrderMscField, value) != true)) {
                    this.OHOrderMscField = value;
                    this.RaisePropertyChanged("OHOrderMsc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderDtlTable OrderDtl {
            get {
                return this.OrderDtlField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderDtlField, value) != true)) {
                    this.OrderDtlField = value;
                    this.RaisePropertyChanged("OrderDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderDtlAttchTable OrderDtlAttch {
            get {
                return this.OrderDtlAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderDtlAttchField, value) != true)) {
                    this.OrderDtlAttchField = value;
                    this.RaisePropertyChanged("OrderDtlAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedTable OrderHed {
            get {
                return this.OrderHedField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHedField, value) != true)) {
                    this.OrderHedField = value;
                    this.RaisePropertyChanged("OrderHed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedAttchTable OrderHedAttch {
            get {
                return this.OrderHedAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHedAttchField, value) != true)) {
                    this.OrderHedAttchField = value;
                    this.RaisePropertyChanged("OrderHedAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedUPSTable OrderHedUPS {
            get {
                return this.OrderHedUPSField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHedUPSField, value) != true)) {
                    this.OrderHedUPSField = value;
                    this.RaisePropertyChanged("OrderHedUPS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHistTable OrderHist {
            get {
                return this.OrderHistField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHistField, value) != true)) {
                    this.OrderHistField = value;
                    this.RaisePropertyChanged("OrderHist");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderMscTable OrderMsc {
            get {
                return this.OrderMscField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderMscField, value) != true)) {
                    this.OrderMscField = value;
                    this.RaisePropertyChanged("OrderMsc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderRelTable OrderRel {
            get {
                return this.OrderRelField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderRelField, value) != true)) {
                    this.OrderRelField = value;
                    this.RaisePropertyChanged("OrderRel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderRelTaxTable OrderRelTax {
            get {
                return this.OrderRelTaxField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderRelTaxField, value) != true)) {
                    this.OrderRelTaxField = value;
                    this.RaisePropertyChanged("OrderRelTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderRepCommTable OrderRepComm {
            get {
                return this.OrderRepCommField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderRepCommField, value) != true)) {
                    this.OrderRepCommField = value;
                    this.RaisePropertyChanged("OrderRepComm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PartSubsTable PartSubs {
            get {
                return this.PartSubsField;
            }
            set {
                if ((object.ReferenceEquals(this.PartSubsField, value) != true)) {
                    this.PartSubsField = value;
                    this.RaisePropertyChanged("PartSubs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SNFormatTable SNFormat {
            get {
                return this.SNFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.SNFormatField, value) != true)) {
                    this.SNFormatField = value;
                    this.RaisePropertyChanged("SNFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SelectedSerialNumbersTable SelectedSerialNumbers {
            get {
                return this.SelectedSerialNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectedSerialNumbersField, value) != true)) {
                    this.SelectedSerialNumbersField = value;
                    this.RaisePropertyChanged("SelectedSerialNumbers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaxConnectStatusTable TaxConnectStatus {
            get {
                return this.TaxConnectStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxConnectStatusField, value) != true)) {
                    this.TaxConnectStatusField = value;
                    this.RaisePropertyChanged("TaxConnectStatus");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOUpdErrorTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    public class BOUpdErrorTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BOUpdErrorTable BOUpdErrorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BOUpdErrorTable BOUpdError {
            get {
                return this.BOUpdErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.BOUpdErrorField, value) != true)) {
                    this.BOUpdErrorField = value;
                    this.RaisePropertyChanged("BOUpdError");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SalesOrderTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class SalesOrderTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HedTaxSumTable HedTaxSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OHOrderMscTable OHOrderMscField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderDtlTable OrderDtlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderDtlAttchTable OrderDtlAttchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedTable OrderHedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedAttchTable OrderHedAttchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHedUPSTable OrderHedUPSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderHistTable OrderHistField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderMscTable OrderMscField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderRelTable OrderRelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderRelTaxTable OrderRelTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderRepCommTable OrderRepCommField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartSubsTable PartSubsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SNFormatTable SNFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SelectedSerialNumbersTable SelectedSerialNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxConnectStatusTable TaxConnectStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HedTaxSumTable HedTaxSum {
            get {
                return this.HedTaxSumField;
            }
            set {
                if ((object.ReferenceEquals(this.HedTaxSumField, value) != true)) {
                    this.HedTaxSumField = value;
                    this.RaisePropertyChanged("HedTaxSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OHOrderMscTable OHOrderMsc {
            get {
                return this.OHOrderMscField;
            }
            set {
                if ((object.ReferenceEquals(this.OHOrderMscField, value) != true)) {
                    this.OHOrderMscField = value;
                    this.RaisePropertyChanged("OHOrderMsc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderDtlTable OrderDtl {
            get {
                return this.OrderDtlField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderDtlField, value) != true)) {
                    this.OrderDtlField = value;
                    this.RaisePropertyChanged("OrderDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderDtlAttchTable OrderDtlAttch {
            get {
                return this.OrderDtlAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderDtlAttchField, value) != true)) {
                    this.OrderDtlAttchField = value;
                    this.RaisePropertyChanged("OrderDtlAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedTable OrderHed {
            get {
                return this.OrderHedField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHedField, value) != true)) {
                    this.OrderHedField = value;
                    this.RaisePropertyChanged("OrderHed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedAttchTable OrderHedAttch {
            get {
                return this.OrderHedAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHedAttchField, value) != true)) {
                    this.OrderHedAttchField = value;
                    this.RaisePropertyChanged("OrderHedAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHedUPSTable OrderHedUPS {
            get {
                return this.OrderHedUPSField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHedUPSField, value) != true)) {
                    this.OrderHedUPSField = value;
                    this.RaisePropertyChanged("OrderHedUPS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderHistTable OrderHist {
            get {
                return this.OrderHistField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderHistField, value) != true)) {
                    this.OrderHistField = value;
                    this.RaisePropertyChanged("OrderHist");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderMscTable OrderMsc {
            get {
                return this.OrderMscField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderMscField, value) != true)) {
                    this.OrderMscField = value;
                    this.RaisePropertyChanged("OrderMsc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderRelTable OrderRel {
            get {
                return this.OrderRelField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderRelField, value) != true)) {
                    this.OrderRelField = value;
                    this.RaisePropertyChanged("OrderRel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderRelTaxTable OrderRelTax {
            get {
                return this.OrderRelTaxField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderRelTaxField, value) != true)) {
                    this.OrderRelTaxField = value;
                    this.RaisePropertyChanged("OrderRelTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderRepCommTable OrderRepComm {
            get {
                return this.OrderRepCommField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderRepCommField, value) != true)) {
                    this.OrderRepCommField = value;
                    this.RaisePropertyChanged("OrderRepComm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PartSubsTable PartSubs {
            get {
                return this.PartSubsField;
            }
            set {
                if ((object.ReferenceEquals(this.PartSubsField, value) != true)) {
                    this.PartSubsField = value;
                    this.RaisePropertyChanged("PartSubs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SNFormatTable SNFormat {
            get {
                return this.SNFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.SNFormatField, value) != true)) {
                    this.SNFormatField = value;
                    this.RaisePropertyChanged("SNFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SelectedSerialNumbersTable SelectedSerialNumbers {
            get {
                return this.SelectedSerialNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectedSerialNumbersField, value) != true)) {
                    this.SelectedSerialNumbersField = value;
                    this.RaisePropertyChanged("SelectedSerialNumbers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaxConnectStatusTable TaxConnectStatus {
            get {
                return this.TaxConnectStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxConnectStatusField, value) != true)) {
                    this.TaxConnectStatusField = value;
                    this.RaisePropertyChanged("TaxConnectStatus");
                }
            }
        }
    }
}
