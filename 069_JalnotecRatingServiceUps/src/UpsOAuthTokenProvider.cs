/*
 * Gets a UPS OAuth access token by the client-credentials grant and caches it for the lifetime the
 * token endpoint reports. A cache hit skips the HTTP call; a miss posts to the token endpoint,
 * parses the JSON body and stores the token. The endpoint passes through
 * RatingClient.AtServiceUrl, so it follows the same host override as rating calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Newtonsoft.Json.Linq;

namespace Jalnotec.RatingService.Ups
{
	public class UpsOAuthTokenProvider
	{
		private readonly ICacheManager _cacheManager;
		private readonly HttpClientProvider _httpClientProvider;

		private const string ProductionUrl = "https://onlinetools.ups.com/security/v1/oauth/token";

		private const string SandboxUrl = "https://wwwcie.ups.com/security/v1/oauth/token";

		public UpsOAuthTokenProvider(ICacheManager cacheManager, HttpClientProvider httpClientProvider)
		{
			_cacheManager = cacheManager;
			_httpClientProvider = httpClientProvider;
		}

		/// <summary>
		/// Tokens are cached per endpoint URL, account number and client id, so carriers with
		/// different credentials on the same environment do not share a token.
		/// </summary>
		public virtual string GetAccessToken(string accountNumber, string clientId, string clientSecret, bool isLive)
		{
			var url = RatingClient.AtServiceUrl(isLive ? ProductionUrl : SandboxUrl);
			// Example: URL U, account A and client C give the key U_A_C_AccessToken. The secret is
			// not part of the key.
			var cacheKey = CacheKey($"{url}_{accountNumber}_{clientId}");

			var accessToken = _cacheManager.Get<string>(cacheKey);

			// Only null counts as a miss, so any stored string is returned, even an empty one.
			if (accessToken != null)
			{
				return accessToken;
			}

			var httpClient = _httpClientProvider.GetHttpClient(new Uri(url));
			var httpRequest = new HttpRequestMessage(HttpMethod.Post, url);
			httpRequest.Headers.Add("x-merchant-id", accountNumber);
			// The Basic credentials are the Base64 of the ASCII bytes of clientId:clientSecret.
			httpRequest.Headers.Add("Authorization", $"Basic {Convert.ToBase64String(Encoding.ASCII.GetBytes($"{clientId}:{clientSecret}"))}");
			httpRequest.Content = new FormUrlEncodedContent(new Dictionary<string, string> { { "grant_type", "client_credentials" } });

			var response = httpClient.SendAsync(httpRequest).Result;
			var responseContent = response.Content.ReadAsStringAsync().Result;

			// The status code is not checked. The body is parsed whatever it holds, and a JSON
			// body without these fields yields an empty token and a zero lifetime.
			var (token, expiresIn) = ParseAccessTokenAndExpiration(responseContent);

			_cacheManager.Add(cacheKey, token, expiresIn);

			return token;
		}

		private static (string AccessToken, TimeSpan Expires) ParseAccessTokenAndExpiration(string response)
		{
			try
			{
				var jObject = JObject.Parse(response);

				var accessToken = jObject["access_token"]?.ToString() ?? string.Empty;
				// expires_in is read as whole seconds, so a value of 3600 gives a one-hour cache
				// entry.
				var expiration = TimeSpan.FromSeconds((jObject["expires_in"]?.ToObject<int>() ?? 0));

				return (accessToken, expiration);
			}
			catch
			{
				throw new Exception($"Error parsing access_token and expires_in from response: {response}");
			}
		}

		private static string CacheKey(string serviceUrl)
		{
			return $"{serviceUrl}_AccessToken";
		}
	}
}
