/*
 * Base for request bodies that also build their REST URL as hostname/resource/token/Name.json,
 * with derived types overriding Name. Only PaymentMethodToken reaches the JSON, and only when it
 * is not null.
 */
using System.Text.Json.Serialization;

namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	public class UrlPath
	{
		[JsonIgnore]
		public virtual string Name => null;

		[JsonIgnore]
		public virtual string GatewayToken { get; set; }

		[JsonIgnore]
		public virtual string TransactionToken { get; set; }

		[JsonPropertyName("payment_method_token")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public virtual string PaymentMethodToken { get; set; }

		/// <summary>
		/// No slash is added or trimmed, so hostname "h", token "g1" and Name "void" give
		/// "h/gateways/g1/void.json"; with the base null Name it becomes "h/gateways/g1/.json".
		/// </summary>
		public virtual string BuildGatewayUrl(string hostname) => $@"{hostname}/gateways/{GatewayToken}/{Name}.json";
		public virtual string BuildTransactionUrl(string hostname) => $@"{hostname}/transactions/{TransactionToken}/{Name}.json";
		public virtual string BuildPaymentMethodsUrl(string hostname) => $@"{hostname}/payment_methods/{PaymentMethodToken}/{Name}.json";
	}
}
