namespace Jalnotec.Plugins.PayPal.Request
{
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class ExecuteCheckoutOperationsRequestDetailsType
	{
		
		private string tokenField;
		
		private SetDataRequestType setDataRequestField;
		
		private AuthorizationRequestType authorizationRequestField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Token
		{
			get
			{
				return this.tokenField;
			}
			set
			{
				this.tokenField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public SetDataRequestType SetDataRequest
		{
			get
			{
				return this.setDataRequestField;
			}
			set
			{
				this.setDataRequestField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public AuthorizationRequestType AuthorizationRequest
		{
			get
			{
				return this.authorizationRequestField;
			}
			set
			{
				this.authorizationRequestField = value;
			}
		}
	}
}
