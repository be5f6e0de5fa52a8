/*
 * Sends 3D Secure requests to the gateway. The request object is turned into camelCase JSON with
 * null properties left out and wrapped in a PUT message. The token utility then gets the chance to
 * change the message and returns the URL to use. The second overload adds Basic credentials and
 * sends the message synchronously through the provider's client for that URL. It can also be
 * called directly with any message, and it replaces whatever Authorization header was already set.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.PaymentGateway.Orbital.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Jalnotec.PaymentGateway.Orbital
{
	public class OrbitalClient : IOrbitalClient, IDependency
	{
		private readonly OrbitalSettings orbitalSettings;
		private readonly ITokenExUtilities tokenExUtilities;
		private readonly Common.HttpUtilities.HttpClientProvider httpClientProvider;
		/// <summary>
		/// Shared by every instance and call, so all 3D Secure payloads use the same property
		/// naming and null handling.
		/// </summary>
		private static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings
		{
			ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver(),
			NullValueHandling = NullValueHandling.Ignore
		};

		public OrbitalClient(OrbitalSettings orbitalSettings, ITokenExUtilities tokenExUtilities, Common.HttpUtilities.HttpClientProvider httpClientProvider)
		{
			this.orbitalSettings = orbitalSettings;
			this.tokenExUtilities = tokenExUtilities;
			this.httpClientProvider = httpClientProvider;
		}

		public HttpResponseMessage DoRequest(string url, Request3DSecure request3DSecure)
		{
			var content = JsonConvert.SerializeObject(request3DSecure, JsonSerializerSettings);
			// The using block disposes only the request message after the send completes; the
			// returned response is not disposed here and stays the caller's to dispose.
			using (var requestMessage = new HttpRequestMessage(HttpMethod.Put, string.Empty) {Content = new StringContent(content)})
			{
				// Passing ThreeDSAuthentication tells the utility which transaction kind is being
				// set up, and its returned URL replaces the one passed in.
				var finalUrl = tokenExUtilities.SetUpTokenExIfNecessary(requestMessage, url, TransactionType.ThreeDSAuthentication);

				return this.DoRequest(finalUrl, requestMessage);
			}
		}

		public HttpResponseMessage DoRequest(string url, HttpRequestMessage request)
		{
			// The credential text is "merchant." + the resolved merchant id + ":" + the 3D Secure
			// API key, UTF-8 encoded and then Base64 encoded; for example, id 123 and key k give
			// "merchant.123:k".
			request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("merchant." + PaymentGatewayOrbital.Get3DSecureMerchantId(orbitalSettings.Live, orbitalSettings.MerchantId) + ":" + orbitalSettings.ApiKey3DSecure)));

			// Blocking with GetAwaiter().GetResult() makes the call synchronous and rethrows a
			// send failure as its own exception, not wrapped in an AggregateException.
			return httpClientProvider.GetHttpClient(new Uri(url)).SendAsync(request).GetAwaiter().GetResult();
		}
	}
}
