namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    using System.Runtime.Serialization;
    using System;

    using System.CodeDom.Compiler;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShipToRestrictionRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ShipToRestrictionRow : IceRow
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestrictionTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RestrictionTypeIDField;
        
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
        public string CustNumBTName
        {
            get
            {
                return this.CustNumBTNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CustNumBTNameField, value) != true))
                {
                    this.CustNumBTNameField = value;
                    this.RaisePropertyChanged("CustNumBTName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumCustID
        {
            get
            {
                return this.CustNumCustIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CustNumCustIDField, value) != true))
                {
                    this.CustNumCustIDField = value;
                    this.RaisePropertyChanged("CustNumCustID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumName
        {
            get
            {
                return this.CustNumNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CustNumNameField, value) != true))
                {
                    this.CustNumNameField = value;
                    this.RaisePropertyChanged("CustNumName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestrictionTypeDescription
        {
            get
            {
                return this.RestrictionTypeDescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RestrictionTypeDescriptionField, value) != true))
                {
                    this.RestrictionTypeDescriptionField = value;
                    this.RaisePropertyChanged("RestrictionTypeDescription");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RestrictionTypeID
        {
            get
            {
                return this.RestrictionTypeIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RestrictionTypeIDField, value) != true))
                {
                    this.RestrictionTypeIDField = value;
                    this.RaisePropertyChanged("RestrictionTypeID");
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
