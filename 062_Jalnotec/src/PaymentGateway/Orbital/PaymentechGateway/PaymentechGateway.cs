namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LPMShipping", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class LPMShipping {
        
        private string address1Field;
        
        private string address2Field;
        
        private string postalCodeField;
        
        private string countryCodeField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string isShippingRequiredField;
        
        private string stateField;
        
        private string cityField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string isShippingRequired {
            get {
                return this.isShippingRequiredField;
            }
            set {
                this.isShippingRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LPMBilling", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class LPMBilling {
        
        private string altmopBillingAddress1Field;
        
        private string altmopBillingAddress2Field;
        
        private string altmopBillingPostalCodeField;
        
        private string altmopBillingCountryCodeField;
        
        private string altmopBillingFirstNameField;
        
        private string altmopBillingLastNameField;
        
        private string altmopBillingStateField;
        
        private string altmopBillingCityField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string altmopBillingAddress1 {
            get {
                return this.altmopBillingAddress1Field;
            }
            set {
                this.altmopBillingAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string altmopBillingAddress2 {
            get {
                return this.altmopBillingAddress2Field;
            }
            set {
                this.altmopBillingAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string altmopBillingPostalCode {
            get {
                return this.altmopBillingPostalCodeField;
            }
            set {
                this.altmopBillingPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string altmopBillingCountryCode {
            get {
                return this.altmopBillingCountryCodeField;
            }
            set {
                this.altmopBillingCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string altmopBillingFirstName {
            get {
                return this.altmopBillingFirstNameField;
            }
            set {
                this.altmopBillingFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string altmopBillingLastName {
            get {
                return this.altmopBillingLastNameField;
            }
            set {
                this.altmopBillingLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string altmopBillingState {
            get {
                return this.altmopBillingStateField;
            }
            set {
                this.altmopBillingStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string altmopBillingCity {
            get {
                return this.altmopBillingCityField;
            }
            set {
                this.altmopBillingCityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PassengerTransportTripLeg", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class PassengerTransportTripLeg {
        
        private string tripLegRecordSequenceNumberField;
        
        private string conjunctionTicketNumberField;
        
        private string exchangeTicketNumberField;
        
        private string couponNumberField;
        
        private string serviceClassField;
        
        private string carrierCodeField;
        
        private string stopOverCodeField;
        
        private string cityOfOriginAirportCodeField;
        
        private string cityOfDestinationAirportCodeField;
        
        private string flightNumberField;
        
        private string departureDateField;
        
        private string departureTimeField;
        
        private string arrivalTimeField;
        
        private string fareBasisCodeField;
        
        private string tripLegFareField;
        
        private string tripLegTaxesField;
        
        private string tripLegFeeField;
        
        private string endorsementsRestrictionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tripLegRecordSequenceNumber {
            get {
                return this.tripLegRecordSequenceNumberField;
            }
            set {
                this.tripLegRecordSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string conjunctionTicketNumber {
            get {
                return this.conjunctionTicketNumberField;
            }
            set {
                this.conjunctionTicketNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string exchangeTicketNumber {
            get {
                return this.exchangeTicketNumberField;
            }
            set {
                this.exchangeTicketNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string couponNumber {
            get {
                return this.couponNumberField;
            }
            set {
                this.couponNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string serviceClass {
            get {
                return this.serviceClassField;
            }
            set {
                this.serviceClassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string carrierCode {
            get {
                return this.carrierCodeField;
            }
            set {
                this.carrierCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string stopOverCode {
            get {
                return this.stopOverCodeField;
            }
            set {
                this.stopOverCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string cityOfOriginAirportCode {
            get {
                return this.cityOfOriginAirportCodeField;
            }
            set {
                this.cityOfOriginAirportCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string cityOfDestinationAirportCode {
            get {
                return this.cityOfDestinationAirportCodeField;
            }
            set {
                this.cityOfDestinationAirportCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string flightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string departureDate {
            get {
                return this.departureDateField;
            }
            set {
                this.departureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string departureTime {
            get {
                return this.departureTimeField;
            }
            set {
                this.departureTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string arrivalTime {
            get {
                return this.arrivalTimeField;
            }
            set {
                this.arrivalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string fareBasisCode {
            get {
                return this.fareBasisCodeField;
            }
            set {
                this.fareBasisCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string tripLegFare {
            get {
                return this.tripLegFareField;
            }
            set {
                this.tripLegFareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string tripLegTaxes {
            get {
                return this.tripLegTaxesField;
            }
            set {
                this.tripLegTaxesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string tripLegFee {
            get {
                return this.tripLegFeeField;
            }
            set {
                this.tripLegFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string endorsementsRestrictions {
            get {
                return this.endorsementsRestrictionsField;
            }
            set {
                this.endorsementsRestrictionsField = value;
            }
        }
    }
}
