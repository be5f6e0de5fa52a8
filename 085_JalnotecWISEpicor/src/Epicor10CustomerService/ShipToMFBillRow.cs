namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    using System.Runtime.Serialization;
    using System;

    using System.CodeDom.Compiler;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShipToMFBillRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ShipToMFBillRow : IceRow
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PayBTCountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayBTZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayTypeDescField;
        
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
        public string PayAccount
        {
            get
            {
                return this.PayAccountField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayAccountField, value) != true))
                {
                    this.PayAccountField = value;
                    this.RaisePropertyChanged("PayAccount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTAddress1
        {
            get
            {
                return this.PayBTAddress1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTAddress1Field, value) != true))
                {
                    this.PayBTAddress1Field = value;
                    this.RaisePropertyChanged("PayBTAddress1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTAddress2
        {
            get
            {
                return this.PayBTAddress2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTAddress2Field, value) != true))
                {
                    this.PayBTAddress2Field = value;
                    this.RaisePropertyChanged("PayBTAddress2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTAddress3
        {
            get
            {
                return this.PayBTAddress3Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTAddress3Field, value) != true))
                {
                    this.PayBTAddress3Field = value;
                    this.RaisePropertyChanged("PayBTAddress3");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTCity
        {
            get
            {
                return this.PayBTCityField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTCityField, value) != true))
                {
                    this.PayBTCityField = value;
                    this.RaisePropertyChanged("PayBTCity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTCountry
        {
            get
            {
                return this.PayBTCountryField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTCountryField, value) != true))
                {
                    this.PayBTCountryField = value;
                    this.RaisePropertyChanged("PayBTCountry");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayBTCountryNum
        {
            get
            {
                return this.PayBTCountryNumField;
            }
            set
            {
                if ((this.PayBTCountryNumField.Equals(value) != true))
                {
                    this.PayBTCountryNumField = value;
                    this.RaisePropertyChanged("PayBTCountryNum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTFlag
        {
            get
            {
                return this.PayBTFlagField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTFlagField, value) != true))
                {
                    this.PayBTFlagField = value;
                    this.RaisePropertyChanged("PayBTFlag");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTPhone
        {
            get
            {
                return this.PayBTPhoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTPhoneField, value) != true))
                {
                    this.PayBTPhoneField = value;
                    this.RaisePropertyChanged("PayBTPhone");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTState
        {
            get
            {
                return this.PayBTStateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTStateField, value) != true))
                {
                    this.PayBTStateField = value;
                    this.RaisePropertyChanged("PayBTState");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayBTZip
        {
            get
            {
                return this.PayBTZipField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayBTZipField, value) != true))
                {
                    this.PayBTZipField = value;
                    this.RaisePropertyChanged("PayBTZip");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayTypeDesc
        {
            get
            {
                return this.PayTypeDescField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PayTypeDescField, value) != true))
                {
                    this.PayTypeDescField = value;
                    this.RaisePropertyChanged("PayTypeDesc");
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
