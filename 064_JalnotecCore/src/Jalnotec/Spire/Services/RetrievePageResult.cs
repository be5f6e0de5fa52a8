/*
 * Holds the outcome of a page retrieval: the page, an HTTP status that defaults to OK, a redirect
 * target, authorization flags and alternate-language URLs, which start null.
 */
namespace Jalnotec.Spire.Services
{
    using System.Collections.Generic;
    using System.Net;
    using Jalnotec.Spire.Models;

    public class RetrievePageResult
    {
        public PageModel Page { get; set; }
        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;
        public string RedirectTo { get; set; }
        public bool AuthorizationFailed { get; set; }
        public bool IsAuthenticatedOnServer { get; set; }
        public bool BypassedAuthorization { get; set; }
        public bool RequiresAuthorization { get; set; }
        public Dictionary<string, string> AlternateLanguageUrls { get; set; }
    }
}
