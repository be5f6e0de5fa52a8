/*
 * Input for client calls. ProcessedPaymentInfo inherits every payment field and adds the Token of
 * an earlier transaction. Capture, MakeVoid and Refund take that Token to identify the transaction
 * they act on.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	public class PaymentInfo
	{
		public decimal Amount { get; set; }

		public string Currency { get; set; }

		public string PaymentMethodToken { get; set; }

		public Address ShippingAddress { get; set; }

		public Address BillingAddress { get; set; }

		public bool RetainOnSuccess { get; set; }

		public string OrderNumber { get; set; }

		/// <summary>The buyer's browser details that a 3-D Secure payment sends.</summary>
		public string BrowserInfo { get; set; }

		public string CustomerPO { get; set; }
	}

	public class ProcessedPaymentInfo: PaymentInfo
	{
		public string Token { get; set; }
	}
}
