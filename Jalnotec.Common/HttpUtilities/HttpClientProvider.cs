namespace Jalnotec.Common.HttpUtilities
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.Http;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Hands out one shared HttpClient for each base address and set of default headers (or
	/// timeout), so callers that ask on every request reuse connections instead of opening new
	/// sockets. The client's BaseAddress is the address asked for.
	/// </summary>
	public class HttpClientProvider
	{
		private static readonly ConcurrentDictionary<string, HttpClient> Clients = new ConcurrentDictionary<string, HttpClient>();

		private static readonly ConditionalWeakTable<HttpMessageHandler, HttpClient> ClientsByHandler = new ConditionalWeakTable<HttpMessageHandler, HttpClient>();

		public virtual HttpClient GetHttpClient(Uri baseAddress, IEnumerable<KeyValuePair<string, string>> defaultRequestHeaders = null)
		{
			var headers = defaultRequestHeaders?.ToList() ?? new List<KeyValuePair<string, string>>();
			var key = baseAddress.AbsoluteUri + "|" + string.Join("|", headers.Select(o => o.Key + "=" + o.Value));
			return Clients.GetOrAdd(key, _ =>
			{
				var client = new HttpClient { BaseAddress = baseAddress };
				foreach (var header in headers)
				{
					client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
				}

				return client;
			});
		}

		/// <summary>
		/// A caller's own handler (e.g. one that holds cookies) gets its own client, kept as long
		/// as the handler lives.
		/// </summary>
		public virtual HttpClient GetHttpClient(Uri baseAddress, TimeSpan timeout, HttpMessageHandler handler = null)
		{
			if (handler != null)
			{
				return ClientsByHandler.GetValue(handler, o => new HttpClient(o, false) { BaseAddress = baseAddress, Timeout = timeout });
			}

			return Clients.GetOrAdd(baseAddress.AbsoluteUri + "|" + timeout.Ticks, _ => new HttpClient { BaseAddress = baseAddress, Timeout = timeout });
		}
	}
}
