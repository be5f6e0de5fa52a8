namespace Jalnotec.Plugins.PayPal.Request
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Xml.Schema;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	public partial class SetDataRequestType
	{
		private BillingApprovalDetailsType[] billingApprovalDetailsField;
		private BuyerDetailType buyerDetailField;
		private InfoSharingDirectivesType infoSharingDirectivesField;
		private bool retrieveShippingAddressField;
		private bool retrieveShippingAddressFieldSpecified;
		private UserChannelCodeType userChannelField;
		private bool userChannelFieldSpecified;
		private bool reqConfirmShippingField;
		private bool reqConfirmShippingFieldSpecified;
		private PaymentDetailsType[] paymentDetailsField;
		private ExternalPartnerTrackingDetailsType externalPartnerTrackingDetailsField;
		private string uRIField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("BillingApprovalDetails", Order=0)]
		public BillingApprovalDetailsType[] BillingApprovalDetails
		{
			get
			{
				return this.billingApprovalDetailsField;
			}
			set
			{
				this.billingApprovalDetailsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public BuyerDetailType BuyerDetail
		{
			get
			{
				return this.buyerDetailField;
			}
			set
			{
				this.buyerDetailField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public InfoSharingDirectivesType InfoSharingDirectives
		{
			get
			{
				return this.infoSharingDirectivesField;
			}
			set
			{
				this.infoSharingDirectivesField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public bool RetrieveShippingAddress
		{
			get
			{
				return this.retrieveShippingAddressField;
			}
			set
			{
				this.retrieveShippingAddressField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RetrieveShippingAddressSpecified
		{
			get
			{
				return this.retrieveShippingAddressFieldSpecified;
			}
			set
			{
				this.retrieveShippingAddressFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public UserChannelCodeType UserChannel
		{
			get
			{
				return this.userChannelField;
			}
			set
			{
				this.userChannelField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UserChannelSpecified
		{
			get
			{
				return this.userChannelFieldSpecified;
			}
			set
			{
				this.userChannelFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public bool ReqConfirmShipping
		{
			get
			{
				return this.reqConfirmShippingField;
			}
			set
			{
				this.reqConfirmShippingField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ReqConfirmShippingSpecified
		{
			get
			{
				return this.reqConfirmShippingFieldSpecified;
			}
			set
			{
				this.reqConfirmShippingFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PaymentDetails", Order=6)]
		public PaymentDetailsType[] PaymentDetails
		{
			get
			{
				return this.paymentDetailsField;
			}
			set
			{
				this.paymentDetailsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public ExternalPartnerTrackingDetailsType ExternalPartnerTrackingDetails
		{
			get
			{
				return this.externalPartnerTrackingDetailsField;
			}
			set
			{
				this.externalPartnerTrackingDetailsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public string URI
		{
			get
			{
				return this.uRIField;
			}
			set
			{
				this.uRIField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class ExternalPartnerTrackingDetailsType
	{
		private string externalPartnerSegmentIDField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ExternalPartnerSegmentID
		{
			get
			{
				return this.externalPartnerSegmentIDField;
			}
			set
			{
				this.externalPartnerSegmentIDField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class DisplayControlDetailsType {
		
		private string inContextPaymentButtonImageField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string InContextPaymentButtonImage {
			get {
				return this.inContextPaymentButtonImageField;
			}
			set {
				this.inContextPaymentButtonImageField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class FlowControlDetailsType {
		
		private string errorURLField;
		
		private string inContextReturnURLField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ErrorURL {
			get {
				return this.errorURLField;
			}
			set {
				this.errorURLField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string InContextReturnURL {
			get {
				return this.inContextReturnURLField;
			}
			set {
				this.inContextReturnURLField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class ExternalRememberMeOwnerDetailsType {
		
		private string externalRememberMeOwnerIDTypeField;
		
		private string externalRememberMeOwnerIDField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ExternalRememberMeOwnerIDType {
			get {
				return this.externalRememberMeOwnerIDTypeField;
			}
			set {
				this.externalRememberMeOwnerIDTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string ExternalRememberMeOwnerID {
			get {
				return this.externalRememberMeOwnerIDField;
			}
			set {
				this.externalRememberMeOwnerIDField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class ExternalRememberMeOptInDetailsType {
		
		private string externalRememberMeOptInField;
		
		private ExternalRememberMeOwnerDetailsType externalRememberMeOwnerDetailsField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ExternalRememberMeOptIn {
			get {
				return this.externalRememberMeOptInField;
			}
			set {
				this.externalRememberMeOptInField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public ExternalRememberMeOwnerDetailsType ExternalRememberMeOwnerDetails {
			get {
				return this.externalRememberMeOwnerDetailsField;
			}
			set {
				this.externalRememberMeOwnerDetailsField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class IncentiveInfoType {
		
		private string incentiveCodeField;
		
		private IncentiveApplyIndicationType[] applyIndicationField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string IncentiveCode {
			get {
				return this.incentiveCodeField;
			}
			set {
				this.incentiveCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ApplyIndication", Order=1)]
		public IncentiveApplyIndicationType[] ApplyIndication {
			get {
				return this.applyIndicationField;
			}
			set {
				this.applyIndicationField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class IncentiveApplyIndicationType {
		
		private string paymentRequestIDField;
		
		private string itemIdField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string PaymentRequestID {
			get {
				return this.paymentRequestIDField;
			}
			set {
				this.paymentRequestIDField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string ItemId {
			get {
				return this.itemIdField;
			}
			set {
				this.itemIdField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class ShippingOptionType {
		
		private string shippingOptionIsDefaultField;
		
		private BasicAmountType shippingOptionAmountField;
		
		private string shippingOptionNameField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ShippingOptionIsDefault {
			get {
				return this.shippingOptionIsDefaultField;
			}
			set {
				this.shippingOptionIsDefaultField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public BasicAmountType ShippingOptionAmount {
			get {
				return this.shippingOptionAmountField;
			}
			set {
				this.shippingOptionAmountField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string ShippingOptionName {
			get {
				return this.shippingOptionNameField;
			}
			set {
				this.shippingOptionNameField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class BuyerDetailsType {
		
		private string buyerIdField;
		
		private string buyerUserNameField;
		
		private System.DateTime buyerRegistrationDateField;
		
		private bool buyerRegistrationDateFieldSpecified;
		
		private TaxIdDetailsType taxIdDetailsField;
		
		private IdentificationInfoType identificationInfoField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string BuyerId {
			get {
				return this.buyerIdField;
			}
			set {
				this.buyerIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string BuyerUserName {
			get {
				return this.buyerUserNameField;
			}
			set {
				this.buyerUserNameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public System.DateTime BuyerRegistrationDate {
			get {
				return this.buyerRegistrationDateField;
			}
			set {
				this.buyerRegistrationDateField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BuyerRegistrationDateSpecified {
			get {
				return this.buyerRegistrationDateFieldSpecified;
			}
			set {
				this.buyerRegistrationDateFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public TaxIdDetailsType TaxIdDetails {
			get {
				return this.taxIdDetailsField;
			}
			set {
				this.taxIdDetailsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public IdentificationInfoType IdentificationInfo {
			get {
				return this.identificationInfoField;
			}
			set {
				this.identificationInfoField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class OtherPaymentMethodDetailsType {
		
		private string otherPaymentMethodIdField;
		
		private string otherPaymentMethodTypeField;
		
		private string otherPaymentMethodLabelField;
		
		private string otherPaymentMethodLabelDescriptionField;
		
		private string otherPaymentMethodLongDescriptionTitleField;
		
		private string otherPaymentMethodLongDescriptionField;
		
		private string otherPaymentMethodIconField;
		
		private bool otherPaymentMethodHideLabelField;
		
		private bool otherPaymentMethodHideLabelFieldSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string OtherPaymentMethodId {
			get {
				return this.otherPaymentMethodIdField;
			}
			set {
				this.otherPaymentMethodIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string OtherPaymentMethodType {
			get {
				return this.otherPaymentMethodTypeField;
			}
			set {
				this.otherPaymentMethodTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string OtherPaymentMethodLabel {
			get {
				return this.otherPaymentMethodLabelField;
			}
			set {
				this.otherPaymentMethodLabelField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string OtherPaymentMethodLabelDescription {
			get {
				return this.otherPaymentMethodLabelDescriptionField;
			}
			set {
				this.otherPaymentMethodLabelDescriptionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string OtherPaymentMethodLongDescriptionTitle {
			get {
				return this.otherPaymentMethodLongDescriptionTitleField;
			}
			set {
				this.otherPaymentMethodLongDescriptionTitleField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string OtherPaymentMethodLongDescription {
			get {
				return this.otherPaymentMethodLongDescriptionField;
			}
			set {
				this.otherPaymentMethodLongDescriptionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public string OtherPaymentMethodIcon {
			get {
				return this.otherPaymentMethodIconField;
			}
			set {
				this.otherPaymentMethodIconField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public bool OtherPaymentMethodHideLabel {
			get {
				return this.otherPaymentMethodHideLabelField;
			}
			set {
				this.otherPaymentMethodHideLabelField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OtherPaymentMethodHideLabelSpecified {
			get {
				return this.otherPaymentMethodHideLabelFieldSpecified;
			}
			set {
				this.otherPaymentMethodHideLabelFieldSpecified = value;
			}
		}
	}

    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:EnhancedDataTypes")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class EnhancedCheckoutDataType {
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class FundingSourceDetailsType {
		
		private string allowPushFundingField;
		
		private UserSelectedFundingSourceType userSelectedFundingSourceField;
		
		private bool userSelectedFundingSourceFieldSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string AllowPushFunding {
			get {
				return this.allowPushFundingField;
			}
			set {
				this.allowPushFundingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public UserSelectedFundingSourceType UserSelectedFundingSource {
			get {
				return this.userSelectedFundingSourceField;
			}
			set {
				this.userSelectedFundingSourceField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UserSelectedFundingSourceSpecified {
			get {
				return this.userSelectedFundingSourceFieldSpecified;
			}
			set {
				this.userSelectedFundingSourceFieldSpecified = value;
			}
		}
	}
}
