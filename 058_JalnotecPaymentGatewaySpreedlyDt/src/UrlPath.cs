/*
 * Builds endpoint URLs by joining a host, one of three tokens and the subclass's Name. Name and
 * the gateway and transaction tokens never enter the JSON body. PaymentMethodToken is also written
 * to the body when it is set.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class UrlPath
	{
		/// <summary>
		/// The base type returns null, and each request type overrides it with its action name.
		/// </summary>
		[JsonIgnore]
		public virtual string Name { get; }

		[JsonIgnore]
		public virtual string GatewayToken { get; set; }

		[JsonIgnore]
		public virtual string TransactionToken { get; set; }

		[JsonPropertyName("payment_method_token")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public virtual string PaymentMethodToken { get; set; }

		public virtual string BuildGatewayUrl(string hostname)
		{
			// With host H, GatewayToken T and an AuthorizeRequest, the result is
			// H/gateways/T/authorize.json. A null token concatenates as empty, giving
			// H/gateways//authorize.json.
			return hostname + "/gateways/" + this.GatewayToken + "/" + this.Name + ".json";
		}
		public virtual string BuildTransactionUrl(string hostname)
		{
			return hostname + "/transactions/" + this.TransactionToken + "/" + this.Name + ".json";
		}

		public virtual string BuildPaymentMethodsUrl(string hostname)
		{
			return hostname + "/payment_methods/" + this.PaymentMethodToken + "/" + this.Name + ".json";
		}
	}
}
