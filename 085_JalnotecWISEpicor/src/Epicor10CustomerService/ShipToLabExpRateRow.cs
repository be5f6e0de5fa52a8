namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    using System.Runtime.Serialization;
    using System;

    using System.CodeDom.Compiler;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShipToLabExpRateRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ShipToLabExpRateRow : IceRow
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpenseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FixedRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RateMultiplierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RateTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToShipToNumField;
        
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
        public string ExpenseCode
        {
            get
            {
                return this.ExpenseCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExpenseCodeField, value) != true))
                {
                    this.ExpenseCodeField = value;
                    this.RaisePropertyChanged("ExpenseCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FixedRate
        {
            get
            {
                return this.FixedRateField;
            }
            set
            {
                if ((this.FixedRateField.Equals(value) != true))
                {
                    this.FixedRateField = value;
                    this.RaisePropertyChanged("FixedRate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RateMultiplier
        {
            get
            {
                return this.RateMultiplierField;
            }
            set
            {
                if ((this.RateMultiplierField.Equals(value) != true))
                {
                    this.RateMultiplierField = value;
                    this.RaisePropertyChanged("RateMultiplier");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RateType
        {
            get
            {
                return this.RateTypeField;
            }
            set
            {
                if ((this.RateTypeField.Equals(value) != true))
                {
                    this.RateTypeField = value;
                    this.RaisePropertyChanged("RateType");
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
        public string ShipToShipToNum
        {
            get
            {
                return this.ShipToShipToNumField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ShipToShipToNumField, value) != true))
                {
                    this.ShipToShipToNumField = value;
                    this.RaisePropertyChanged("ShipToShipToNum");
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
