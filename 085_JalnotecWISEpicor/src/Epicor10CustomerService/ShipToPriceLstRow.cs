namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    using System.Runtime.Serialization;
    using System;

    using System.CodeDom.Compiler;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShipToPriceLstRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ShipToPriceLstRow : IceRow
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ListCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PriceListEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriceListListDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PriceListStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SeqNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag
        {
            get
            {
                return this.BitFlagField;
            }
            set
            {
                if ((this.BitFlagField.Equals(value) != true))
                {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company
        {
            get
            {
                return this.CompanyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CompanyField, value) != true))
                {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum
        {
            get
            {
                return this.CustNumField;
            }
            set
            {
                if ((this.CustNumField.Equals(value) != true))
                {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListCode
        {
            get
            {
                return this.ListCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ListCodeField, value) != true))
                {
                    this.ListCodeField = value;
                    this.RaisePropertyChanged("ListCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListEndDate
        {
            get
            {
                return this.PriceListEndDateField;
            }
            set
            {
                if ((this.PriceListEndDateField.Equals(value) != true))
                {
                    this.PriceListEndDateField = value;
                    this.RaisePropertyChanged("PriceListEndDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceListListDescription
        {
            get
            {
                return this.PriceListListDescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PriceListListDescriptionField, value) != true))
                {
                    this.PriceListListDescriptionField = value;
                    this.RaisePropertyChanged("PriceListListDescription");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListStartDate
        {
            get
            {
                return this.PriceListStartDateField;
            }
            set
            {
                if ((this.PriceListStartDateField.Equals(value) != true))
                {
                    this.PriceListStartDateField = value;
                    this.RaisePropertyChanged("PriceListStartDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeqNum
        {
            get
            {
                return this.SeqNumField;
            }
            set
            {
                if ((this.SeqNumField.Equals(value) != true))
                {
                    this.SeqNumField = value;
                    this.RaisePropertyChanged("SeqNum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum
        {
            get
            {
                return this.ShipToNumField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true))
                {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID
        {
            get
            {
                return this.SysRevIDField;
            }
            set
            {
                if ((this.SysRevIDField.Equals(value) != true))
                {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
    }
}
