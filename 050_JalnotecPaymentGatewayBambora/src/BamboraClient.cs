/*
 * Sends card payments, payment modifications and stored-card profile calls to the Bambora REST
 * API, and turns the JSON replies into model objects. Each public method picks a relative path and
 * a transaction type, then builds a request through CreateRequestMessage or
 * CreateRequestMessageWithBody, which also sets a Passcode authorization header from
 * BamboraSettings. The request then goes to SendRequest or GetResponseBody. Those two prefix
 * BaseUrl, let the TokenEx utilities rewrite the URL, send through a provider-supplied HttpClient
 * and block until the reply arrives. Payment calls yield an ErrorResponse or a PaymentResponse
 * depending on the status code, while profile calls deserialize straight into the requested type.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.PaymentGateway.Bambora.Models;

using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Bambora
{
	public class BamboraClient : IBamboraClient, IDependency
	{
		#region Public Methods

		/// <summary>
		/// Posts the serialized request to /v1/payments. Authorization reuses this path, so the two
		/// differ only in the request model and transaction type passed in.
		/// </summary>
		public Response Sale(PaymentRequest paymentRequest, TransactionType transactionType)
		{
			var requestMessage = this.CreateRequestMessageWithBody(HttpMethod.Post, "/v1/payments", transactionType, paymentRequest);
			return this.SendRequest(requestMessage, transactionType);
		}

		public Response Void(ModificationRequest voidRequest, TransactionType transactionType)
		{
			var requestMessage = this.CreateRequestMessageWithBody(
				HttpMethod.Post,
				$"/v1/payments/{voidRequest.TransactionId}/void",
				transactionType,
				voidRequest);

			return this.SendRequest(requestMessage, transactionType);
		}

		public Response Credit(ModificationRequest creditRequest, TransactionType transactionType)
		{
			var requestMessage = this.CreateRequestMessageWithBody(
				HttpMethod.Post,
				$"/v1/payments/{creditRequest.TransactionId}/returns",
				transactionType,
				creditRequest);

			return this.SendRequest(requestMessage, transactionType);
		}

		public Response Authorization(AuthorizationRequest authorizationRequest, TransactionType transactionType)
		{
			return this.Sale(authorizationRequest, transactionType);
		}

		public Response Capture(ModificationRequest captureRequest, TransactionType transactionType)
		{
			var requestMessage = this.CreateRequestMessageWithBody(
				HttpMethod.Post,
				$"/v1/payments/{captureRequest.TransactionId}/completions",
				transactionType,
				captureRequest);

			return this.SendRequest(requestMessage, transactionType);
		}

		/// <summary>
		/// Credentials are read from the settings each time a request is built, so call this before
		/// the payment call it is meant to affect.
		/// </summary>
		public void OverrideWebsiteSettings(Guid websiteId)
		{
			this.paymentGatewaySettings.OverrideCurrentWebsite(websiteId);
		}

		/// <summary>
		/// Maps the transaction type onto the same paths that Capture, Credit and Void use: Credit
		/// with TransactionId 42 posts to /v1/payments/42/returns. Any other type throws
		/// ArgumentException before a request is built, so nothing is sent.
		/// </summary>
		public Response Modify(ModificationRequest modificationRequest, TransactionType transactionType)
		{
			string relativeUri;
			switch (transactionType)
			{
				case TransactionType.Capture:
					relativeUri = $"/v1/payments/{modificationRequest.TransactionId}/completions";
					break;
				case TransactionType.Credit:
					relativeUri = $"/v1/payments/{modificationRequest.TransactionId}/returns";
					break;
				case TransactionType.Void:
					relativeUri = $"/v1/payments/{modificationRequest.TransactionId}/void";
					break;
				default:
					throw new ArgumentException(string.Format("Transactions of type {0} are not supported for modification.", transactionType));
			}
			
			var requestMessage = this.CreateRequestMessageWithBody(
				HttpMethod.Post,
				relativeUri,
				transactionType,
				modificationRequest);

			return this.SendRequest(requestMessage, transactionType);
		}

		public CreateProfileResponse CreateProfile(CreateProfileRequest createProfileRequest)
		{
			var requestMessage = this.CreateRequestMessageWithBody(HttpMethod.Post, "/v1/profiles", TransactionType.StorePaymentProfile, createProfileRequest);
			return this.GetResponseBody<CreateProfileResponse>(requestMessage, TransactionType.StorePaymentProfile);
		}

		public DeleteProfileResponse DeleteProfile(DeleteProfileRequest deleteProfileRequest)
		{
			// An empty object serializes to {}, so this DELETE still carries a JSON body.
			var requestMessage = this.CreateRequestMessageWithBody<object>(
				HttpMethod.Delete,
				$"/v1/profiles/{deleteProfileRequest.ProfileId}",
				TransactionType.RemovePaymentProfile,
				new object());

			return this.GetResponseBody<DeleteProfileResponse>(requestMessage, TransactionType.RemovePaymentProfile);
		}

		public GetProfileResponse GetProfile(GetProfileRequest getProfileRequest)
		{
			// A GET carries no body, so the plain builder is used instead of the body variant.
			var requestMessage = this.CreateRequestMessage(
				HttpMethod.Get,
				$"/v1/profiles/{getProfileRequest.ProfileId}",
				TransactionType.GetPaymentProfile);

			return this.GetResponseBody<GetProfileResponse>(requestMessage, TransactionType.GetPaymentProfile);
		}
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// The URI stays relative here; the sending methods prefix BaseUrl later, so it must start
		/// with "/". They take its original text: Mono reads a string that starts with "/" as a
		/// file URI.
		/// </summary>
		private HttpRequestMessage CreateRequestMessage(HttpMethod method, string relativeUri, TransactionType transactionType)
		{
			var requestMessage = new HttpRequestMessage(method, relativeUri);
			this.AddAuthorizationHeader(requestMessage, transactionType);
			return requestMessage;
		}

		private HttpRequestMessage CreateRequestMessageWithBody<TBodyType>(HttpMethod method, string relativeUri, TransactionType transactionType, TBodyType requestBody = null) where TBodyType : class
		{
			var requestMessage = this.CreateRequestMessage(method, relativeUri, transactionType);

			// A null body leaves Content unset, so no Content-Type header is sent.
			if (requestBody != null)
			{
				var jsonRequestBody = JsonConvert.SerializeObject(requestBody);
				requestMessage.Content = new StringContent(jsonRequestBody, Encoding.UTF8, "application/json");
			}
			
			return requestMessage;
		}

		private TBodyType GetResponseBody<TBodyType>(HttpRequestMessage requestMessage, TransactionType transactionType)
		{
			var httpClient = this.httpClientProvider.GetHttpClient(new Uri(BaseUrl));

			var urlWithTokenEx = this.tokenExUtilities.SetUpTokenExIfNecessary(requestMessage, BaseUrl + requestMessage.RequestUri.OriginalString, transactionType);
			var newRequestUri = new Uri(urlWithTokenEx, UriKind.Absolute);
			requestMessage.RequestUri = newRequestUri;
			
			var responseTask = httpClient.SendAsync(requestMessage);
			// Result blocks the calling thread until the reply arrives, and a failed send surfaces
			// as an AggregateException.
			var response = responseTask.Result;
			// The status code is not checked here: whatever JSON body comes back is deserialized
			// into TBodyType, so error replies also arrive as that type.
			return TransformResponse<TBodyType>(response);
		}

		private static T TransformResponse<T>(HttpResponseMessage responseMessage)
		{
			return JsonConvert.DeserializeObject<T>(responseMessage.Content.ReadAsStringAsync().Result);
		}

		private Response SendRequest(HttpRequestMessage requestMessage, TransactionType transactionType)
		{
			this.AddAuthorizationHeader(requestMessage, transactionType);
			var httpClient = this.httpClientProvider.GetHttpClient(new Uri(BaseUrl));

			var urlWithTokenEx = this.tokenExUtilities.SetUpTokenExIfNecessary(requestMessage, BaseUrl + requestMessage.RequestUri.OriginalString, transactionType);
			var newRequestUri = new Uri(urlWithTokenEx, UriKind.Absolute);
			requestMessage.RequestUri = newRequestUri;
			
			var responseTask = httpClient.SendAsync(requestMessage);
			var response = responseTask.Result;

			var responseString = response.Content.ReadAsStringAsync().Result;

			// Any status outside 2xx makes the body an ErrorResponse. Both types come back as
			// Response, so callers tell success from failure by the runtime type.
			if (!response.IsSuccessStatusCode)
			{
				return JsonConvert.DeserializeObject<ErrorResponse>(responseString);
			}

			return JsonConvert.DeserializeObject<PaymentResponse>(responseString);
		}

		private void AddAuthorizationHeader(HttpRequestMessage requestMessage, TransactionType transactionType)
		{
			string merchantId;
			string passCode;
			// The three profile transaction types use the separate payment-profile passcode, and
			// every other type uses the ordinary passcode.
			var isPaymentProfilesTransaction = transactionType == TransactionType.StorePaymentProfile || transactionType == TransactionType.RemovePaymentProfile ||
				transactionType == TransactionType.GetPaymentProfile;
			// TestMode selects the merchant ID and the passcode together, so test and production
			// values are never mixed in one header.
			if (this.paymentGatewaySettings.TestMode)
			{
				merchantId = this.paymentGatewaySettings.TestMerchantId;

				if (isPaymentProfilesTransaction)
				{
					passCode = this.paymentGatewaySettings.TestPaymentProfilePasscode;
				}
				else
				{
					passCode = this.paymentGatewaySettings.TestPasscode;
				}
			}
			else
			{
				merchantId = this.paymentGatewaySettings.ProductionMerchantId;
				
				if (isPaymentProfilesTransaction)
				{
					passCode = this.paymentGatewaySettings.ProductionPaymentProfilePasscode;
				}
				else
				{
					passCode = this.paymentGatewaySettings.ProductionPasscode;
				}
			}

			// The merchant ID and passcode are joined with a colon and Base64-encoded: merchant
			// 123 with passcode abc gives the header value Passcode MTIzOmFiYw==.
			requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Passcode", Base64Encode($"{merchantId}:{passCode}"));
		}

		private static string Base64Encode(string plainText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
		}
		#endregion
		
		#region Constructor

		/// <summary>
		/// The settings object is kept rather than copied, so its values are read again for every
		/// request.
		/// </summary>
		public BamboraClient(HttpClientProvider httpClientProvider, BamboraSettings paymentGatewaySettings, ITokenExUtilities tokenExUtilities)
		{
			this.httpClientProvider = httpClientProvider;
			this.paymentGatewaySettings = paymentGatewaySettings;
			this.tokenExUtilities = tokenExUtilities;
		}

		#endregion

		#region Fields
		
		/// <summary>
		/// Every request goes to this host; the test and live modes differ only in the credentials.
		/// App setting PaymentGateway.Bambora.Url points it elsewhere (e.g. a local stand-in).
		/// </summary>
		private static readonly string BaseUrl = AppSettingProvider.Current["PaymentGateway.Bambora.Url"] ?? "https://api.na.bambora.com";
		private readonly HttpClientProvider httpClientProvider;
		private readonly BamboraSettings paymentGatewaySettings;
		private readonly ITokenExUtilities tokenExUtilities;
		#endregion
	}
}
