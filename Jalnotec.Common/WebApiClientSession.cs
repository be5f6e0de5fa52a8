namespace Jalnotec.Common
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using Jalnotec.IdentityServer.Options;
	using Newtonsoft.Json.Linq;

	/// <summary>
	/// An HttpClient on a site's web API, through a proxy when asked. AuthenticateClient signs the
	/// user in at the site's token endpoint (the admin client, resource owner flow) and puts the
	/// bearer token on every later request.
	/// </summary>
	public class WebApiClientSession
	{
		private readonly HttpClient client;

		public WebApiClientSession(string baseUrl, bool useProxy, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword)
		{
			var handler = new HttpClientHandler();
			if (useProxy)
			{
				handler.UseProxy = true;
				handler.Proxy = new WebProxy(proxyHost, proxyPort) { Credentials = new NetworkCredential(proxyUserName, proxyPassword) };
			}

			this.client = new HttpClient(handler) { BaseAddress = new Uri(baseUrl) };
		}

		public bool AuthenticateClient(string userName, string password)
		{
			var form = new FormUrlEncodedContent(new Dictionary<string, string>
			{
				{ "grant_type", "password" },
				{ "username", userName },
				{ "password", password },
				{ "scope", SecurityOptions.AdminScope },
				{ "client_id", SecurityOptions.AdminClientId },
				{ "client_secret", SecurityOptions.AdminClientSecret },
			});

			using (var response = this.client.PostAsync(SecurityOptions.Schema + "/connect/token", form).GetAwaiter().GetResult())
			{
				if (!response.IsSuccessStatusCode)
				{
					return false;
				}

				var accessToken = (string)JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult())["access_token"];
				if (string.IsNullOrEmpty(accessToken))
				{
					return false;
				}

				this.client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
				return true;
			}
		}

		public HttpClient GetClient()
		{
			return this.client;
		}
	}
}
