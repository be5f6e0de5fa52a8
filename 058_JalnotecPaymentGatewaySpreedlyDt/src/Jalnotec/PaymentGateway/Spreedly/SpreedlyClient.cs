/*
 * Every Spreedly call goes through Send, which adds Basic credentials from the shared settings,
 * wraps the body and unwraps the answer. Purchase, Authorize and Verify build a request on the
 * settings' gateway token through OnGateway. Capture, MakeVoid and Refund act on an earlier
 * transaction's token through OnTransaction. Retain and Store handle the payment method.
 * OverrideSettingsWebsiteId passes the website to the settings object that every later call reads
 * its keys and tokens from.
 */
namespace Jalnotec.PaymentGateway.Spreedly
{
	using System;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Text;
	using System.Text.Json;
	using Jalnotec.Common.HttpUtilities;
	using Jalnotec.Common.Providers;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.PaymentGateway.Spreedly.Dto;

	/// <summary>
	/// Calls the Spreedly API with the settings' environment key and access secret: payments on the
	/// settings' gateway token, actions on an earlier transaction's token, and the stored payment
	/// methods. A refused request's errors come back as a failed transaction.
	/// </summary>
	public class SpreedlyClient : ISpreedlyClient, IDependency
	{
		private const string ApiUrl = "https://core.spreedly.com/v1";

		private readonly SpreedlySettings spreedlySettings;

		private readonly HttpClientProvider httpClientProvider;

		public SpreedlyClient(SpreedlySettings spreedlySettings, HttpClientProvider httpClientProvider)
		{
			this.spreedlySettings = spreedlySettings;
			this.httpClientProvider = httpClientProvider;
		}

		/// <summary>App setting PaymentGateway.Spreedly.Url points the API elsewhere (e.g. a local stand-in).</summary>
		private static string Host => AppSettingProvider.Current["PaymentGateway.Spreedly.Url"] ?? ApiUrl;

		public TransactionResponse Purchase(PaymentInfo payment) => this.OnGateway(new PurchaseRequest(), payment);

		public TransactionResponse Authorize(PaymentInfo payment) => this.OnGateway(new AuthorizeRequest(), payment);

		public TransactionResponse Verify(PaymentInfo payment) => this.OnGateway(new VerifyRequest(), payment);

		public TransactionResponse Capture(ProcessedPaymentInfo processedPayment) => this.OnTransaction(new CaptureRequest(), processedPayment);

		public TransactionResponse MakeVoid(ProcessedPaymentInfo processedPayment) => this.OnTransaction(new VoidRequest(), processedPayment);

		public TransactionResponse Refund(ProcessedPaymentInfo processedPayment) => this.OnTransaction(new RefundRequest(), processedPayment);

		public TransactionResponse Retain(PaymentInfo payment)
		{
			// Only the token is used, to build the URL. Send gets a null body, so the PUT carries
			// no content.
			var request = new RetainRequest { PaymentMethodToken = payment.PaymentMethodToken };
			return this.Send<TransactionResponse>(HttpMethod.Put, request.BuildPaymentMethodsUrl(Host), null);
		}

		public StoreResponse Store(PaymentInfo payment)
		{
			var request = new StoreRequest { GatewayToken = this.spreedlySettings.GatewayToken, PaymentMethodToken = payment.PaymentMethodToken, Currency = payment.Currency };
			// Unlike Retain, Store posts a body that names the settings' gateway token, the method
			// token and the currency.
			return this.Send<StoreResponse>(HttpMethod.Post, request.BuildGatewayUrl(Host), request);
		}

		public void OverrideSettingsWebsiteId(Guid websiteId) => this.spreedlySettings.OverrideCurrentWebsite(websiteId);

		private TransactionResponse OnGateway(RequestBase request, PaymentInfo payment)
		{
			request.GatewayToken = this.spreedlySettings.GatewayToken;
			request.PaymentMethodToken = payment.PaymentMethodToken;
			// Converts the amount to minor units. 19.99 gives 1999, and 12.345 gives 1234.5, which
			// Math.Round's default to-even rounding turns into 1234.
			request.Amount = Math.Round(payment.Amount * 100);
			request.Currency = payment.Currency;
			request.OrderId = payment.OrderNumber;
			request.RetainOnSuccess = payment.RetainOnSuccess;
			request.ShippingAddress = payment.ShippingAddress;
			request.BillingAddress = payment.BillingAddress;
			return this.Send<TransactionResponse>(HttpMethod.Post, request.BuildGatewayUrl(Host), request);
		}

		private TransactionResponse OnTransaction(RequestBase request, ProcessedPaymentInfo payment)
		{
			// Only the transaction token, the amount and the currency are set here. The gateway
			// token, order id and addresses stay unset.
			request.TransactionToken = payment.Token;
			request.Amount = Math.Round(payment.Amount * 100);
			request.Currency = payment.Currency;
			return this.Send<TransactionResponse>(HttpMethod.Post, request.BuildTransactionUrl(Host), request);
		}

		/// <summary>
		/// The credentials are the environment key and the API secret joined by a colon and
		/// Base64-encoded. An answer that is not JSON makes JsonSerializer throw a JsonException
		/// instead of returning a failed T.
		/// </summary>
		private T Send<T>(HttpMethod method, string url, object request)
			where T : TransactionBaseResponse, new()
		{
			var message = new HttpRequestMessage(method, url);
			if (request != null)
			{
				// The request is held as object, so System.Text.Json writes the runtime type's
				// properties, such as all of a PurchaseRequest's fields and not only
				// RequestBase's.
				var body = JsonSerializer.Serialize(new WrappedRequest<object> { Request = request });
				message.Content = new StringContent(body, Encoding.UTF8, "application/json");
			}

			var credentials = Encoding.UTF8.GetBytes(this.spreedlySettings.EnvironmentKey + ":" + this.spreedlySettings.ApiSecret);
			message.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentials));
			var response = this.httpClientProvider.GetHttpClient(new Uri(url)).SendAsync(message).Result;
			var answer = response.Content.ReadAsStringAsync().Result;
			var wrapped = JsonSerializer.Deserialize<WrappedResponse<T>>(answer);
			if (wrapped?.Response != null)
			{
				// A readable response object is returned even when its Succeeded is false. Only an
				// answer without one falls through to the error parsing below: errors "a" and "b"
				// become the message "a b", and a body without errors becomes the message
				// unchanged.
				return wrapped.Response;
			}

			var errors = JsonSerializer.Deserialize<WrappedError>(answer)?.Errors;
			return new T { Succeeded = false, State = "failed", Message = errors == null ? answer : string.Join(" ", errors.ConvertAll(o => o.Message)) };
		}
	}
}
