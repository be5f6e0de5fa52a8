/*
 * Builds one HttpWebRequest from the properties, applies the header lines, sends it and reads the
 * whole body as text.
 */
namespace Jalnotec.Common.HttpUtilities
{
	using System;
	using System.IO;
	using System.Net;

	/// <summary>
	/// One plain request to EndPoint. Headers holds "Name: value" lines. MakeRequest returns the
	/// response body and throws ApplicationException for any status other than 200 OK.
	/// </summary>
	public class RestClient
	{
		public RestClient(string endPoint, HttpVerb method = HttpVerb.GET)
		{
			this.EndPoint = endPoint;
			this.Method = method;
		}

		public string EndPoint { get; set; }

		public HttpVerb Method { get; set; }

		public string ContentType { get; set; }

		public string Headers { get; set; }

		public string MakeRequest()
		{
			var request = (HttpWebRequest)WebRequest.Create(this.EndPoint);
			request.Method = this.Method.ToString();
			request.ContentType = this.ContentType;
			// Lines may end in CRLF or LF. A line without a colon, or starting with one, is
			// skipped; the value is everything after the first colon, so "X-A: b:c" sets "b:c".
			foreach (var line in (this.Headers ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				var separator = line.IndexOf(':');
				if (separator > 0)
				{
					request.Headers[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
				}
			}

			if (this.Method == HttpVerb.POST)
			{
				// A POST carries no body, so an empty length is declared.
				request.ContentLength = 0;
			}

			// GetResponse itself throws WebException for error statuses, so the check below meets
			// only other non-OK answers such as 204.
			using (var response = (HttpWebResponse)request.GetResponse())
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					throw new ApplicationException($"Request failed. Received HTTP {(int)response.StatusCode}");
				}

				using (var reader = new StreamReader(response.GetResponseStream()))
				{
					return reader.ReadToEnd();
				}
			}
		}
	}
}
