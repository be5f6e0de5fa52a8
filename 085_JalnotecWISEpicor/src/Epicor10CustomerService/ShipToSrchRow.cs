namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    using System.Runtime.Serialization;
    using System;

    using System.CodeDom.Compiler;

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShipToSrchRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ShipToSrchRow : IceRow
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToIDField;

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
        public string ShipToID
        {
            get
            {
                return this.ShipToIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ShipToIDField, value) != true))
                {
                    this.ShipToIDField = value;
                    this.RaisePropertyChanged("ShipToID");
                }
            }
        }
    }
}
