/*
 * Per-visitor data sent with a search request: visitor id, custom value, client IP, user agent and
 * source.
 */
namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchClientData
	{
		public string VisitorId { get; set; }

		public string Custom { get; set; }

		public string HttpTrueClientIp { get; set; }

		public string UserAgent { get; set; }

		public string Source { get; set; }
	}
}
