/*
 * Sends a rate request to UPS as JSON by POST and turns the reply into a RateResponse, or throws.
 * Two entry points choose the endpoint, one by a test flag and one by the carrier's live flag. The
 * OAuth entry point also adds a bearer token through a hook, and both hand off to one shared send
 * routine. Every endpoint passes through AtServiceUrl, which the token provider also calls, so one
 * app setting redirects both rating and token traffic. Requests and replies are logged only when
 * the caller asks for it.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.RatingService.Ups.Dtos;
using Newtonsoft.Json;

namespace Jalnotec.RatingService.Ups
{
	public class RatingClient : IRatingClient
	{
		private readonly HttpClientProvider _httpClientProvider;

		private const string ProductionUrl = "https://onlinetools.ups.com/rest/Rate";

		private const string SandboxUrl = "https://wwwcie.ups.com/rest/Rate";

		private const string ProductionWithOAuthUrl = "https://onlinetools.ups.com/api/rating/v2403/Shop";

		private const string SandboxWithOAuthUrl = "https://wwwcie.ups.com/api/rating/v2403/Shop";

		public RatingClient(HttpClientProvider httpClientProvider)
		{
			_httpClientProvider = httpClientProvider;
		}

		/// <summary>
		/// This parameterless form resolves the HTTP client provider from the global dependency
		/// locator.
		/// </summary>
		public RatingClient()
			: this(DependencyLocator.Current.GetInstance<HttpClientProvider>())
		{
		}

		public RateResponse DoRequest(RateRequest request, bool testMode, bool logRatingServiceCall)
		{
			string apiUrl = AtServiceUrl(testMode ? SandboxUrl : ProductionUrl);

			return DoRequestInternal(request, testMode, logRatingServiceCall, apiUrl);
		}

		public RateResponse DoRequestWithOAuth(RateRequest request, Carrier carrier, bool logRatingServiceCall)
		{
			// Live carriers go to production and all others go to the sandbox; the inverted live
			// flag is passed on as testMode.
			string apiUrl = AtServiceUrl(carrier.IsLive ? ProductionWithOAuthUrl : SandboxWithOAuthUrl);

			return DoRequestInternal(request, !carrier.IsLive, logRatingServiceCall, apiUrl, httpRequest =>
			{
				// The token is looked up when the hook runs, once per call, through the locator
				// rather than an injected field. The provider returns a cached token when it has
				// one.
				string accessToken = DependencyLocator.Current.GetInstance<UpsOAuthTokenProvider>().GetAccessToken(carrier.AccountNumber, carrier.ClientId, carrier.ClientSecret, carrier.IsLive);

				httpRequest.Headers.Add("Authorization", $"Bearer {accessToken}");
			});
		}

		/// <summary>
		/// The hook runs after the content is attached and before sending, so it can add headers
		/// without touching the body.
		/// </summary>
		/// <summary>
		/// App setting UpsServiceUrl, when set, takes the place of the service's host (a replacement
		/// on this machine); the path stays.
		/// </summary>
		internal static string AtServiceUrl(string url)
		{
			// Trimming trailing slashes stops the joined URL from doubling the slash that starts
			// AbsolutePath. A null or empty setting leaves the URL as given.
			var serviceUrl = AppSettingProvider.Current["UpsServiceUrl"];
			return string.IsNullOrEmpty(serviceUrl) ? url : serviceUrl.TrimEnd('/') + new Uri(url).AbsolutePath;
		}

		private RateResponse DoRequestInternal(RateRequest request, bool testMode, bool logRatingServiceCall, string apiUrl, Action<HttpRequestMessage> additionalAction = null)
		{
			if (logRatingServiceCall)
			{
				// Only the UpsRateRequest part is serialized, so the UpsSecurity credentials stay
				// out of this log entry.
				LogRequest(request);
			}

			var httpRequest = new HttpRequestMessage(HttpMethod.Post, apiUrl);

			httpRequest.Content = GetRequestContent(request);

			additionalAction?.Invoke(httpRequest);

			var httpClient = _httpClientProvider.GetHttpClient(new Uri(apiUrl));

			var response = httpClient.SendAsync(httpRequest).Result;
			var responseString = response.Content.ReadAsStringAsync().Result;

			// A non-success status throws here, before the reply is logged, so a failed reply
			// appears only in the exception message.
			CheckResponse(response, responseString);

			if (logRatingServiceCall)
			{
				LogResponse(responseString);
			}

			return DeserializeRateResponse(responseString);
		}

		private void LogRequest(RateRequest request)
		{
			LogHelper.For(this).Info("UPS Rating request: " + JsonConvert.SerializeObject(request.UpsRateRequest), "RatingServices_UPS");
		}

		private HttpContent GetRequestContent(RateRequest request)
		{
			var requestString = JsonConvert.SerializeObject(request);
			var content = new ByteArrayContent(Encoding.UTF8.GetBytes(requestString))
			{
				Headers =
				{
					ContentType = new MediaTypeHeaderValue("application/json")
				}
			};

			return content;
		}

		private void CheckResponse(HttpResponseMessage response, string responseString)
		{
			if (!response.IsSuccessStatusCode)
			{
				throw new Exception(
					$"UPS Rating Request Error: \nStatus Code = {response.StatusCode}\nReason = {response.ReasonPhrase}\n Response = {responseString.StripHtmlTags()}");
			}
		}

		private void LogResponse(string responseString)
		{
			LogHelper.For(this).Info("UPS Rating response: " + responseString, "RatingServices_UPS");
		}

		private RateResponse DeserializeRateResponse(string responseString)
		{
			// The raw body is reported in the error when the reply deserializes to null or has no
			// RateResponse member.
			var rootResponse = JsonConvert.DeserializeObject<RootResponse>(responseString);

			var rateResponse = rootResponse?.RateResponse;

			if (rateResponse == null)
			{
				throw new Exception(
					$"UPS Rating Request Error: Response = {responseString.StripHtmlTags()}");
			}

			// 1 means Success
			if (rateResponse.Response.ResponseStatus.Code != "1")
			{
				throw new Exception(
					$"UPS Rating Request Error: \nStatus Code = {rateResponse.Response.ResponseStatus.Code}\nReason = {rateResponse.Response.ResponseStatus.Description}\n Response = {responseString.StripHtmlTags()}");
			}

			return rateResponse;
		}
	}
}
