/*
 * Turns theme preview on and off for the current visitor. PreviewVersion decrypts a query string,
 * checks its timestamp, and hands the theme version, previewed resource ids and bundling flag to
 * the preview service. It then redirects to the site root, or to the microsite root when one is
 * set. DisablePreview ends the preview and returns to the referring page when that page is on the
 * same host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Mvc
{
    public class ThemeController : BaseController
    {
        protected readonly IThemePreviewService ThemePreviewService;

        public ThemeController(IUnitOfWorkFactory unitOfWorkFactory, IThemePreviewService themePreviewService) : base(unitOfWorkFactory)
        {
            this.ThemePreviewService = themePreviewService;
        }

        [HttpPost]
        public ActionResult PreviewVersion(string p)
        {
            string query = EncryptionHelper.Decrypt(p);
            // The decrypted text is wrapped in a URI only so ParseQueryString can split it into
            // named values; the scheme and path play no part in the result.
            System.Collections.Specialized.NameValueCollection queryString = new UriBuilder
            {
                Scheme = "http",
                Host = this.Request.ActualUrl().Host,
                Path = "/",
                Query = query
            }.Uri.ParseQueryString();

            DateTimeOffset now = DateTimeOffset.Parse(queryString["now"]);

            // Links are accepted for one minute: stamped 12:00:00 and posted at 12:01:30, UtcNow
            // minus one minute is 12:00:30, which is later, so it throws.
            if (DateTime.UtcNow.AddMinutes(-1) > now)
            {
                throw new ArgumentException("The link used for previewing the theme has expired.");
            }

            // Guid.Parse and bool.Parse throw on malformed values, so a tampered or incomplete
            // query fails before any preview state is written.
            Guid themeVersionId = Guid.Parse(queryString["ThemeVersionId"]);

            bool bundleResources = bool.Parse(queryString["bundleResources"]);

            // Empty entries are dropped, so "a,,b" yields two ids.
            List<Guid> previewedResources = queryString["ResourceIds"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList();

            this.ThemePreviewService.Set(themeVersionId, previewedResources, bundleResources);

            return this.Redirect("/" + (!SiteContext.Current.Microsite.IsBlank() ? SiteContext.Current.Microsite + "/" : string.Empty));
        }

        [HttpGet]
        public ActionResult DisablePreview()
        {
            this.ThemePreviewService.Disable();

            Uri referrer = this.Request.UrlReferrer;
            // Only a referrer on the same host (compared case-insensitively) is followed back; any
            // other referrer, or none, goes to the site or microsite root.
            if (referrer != null && string.Equals(referrer.Host, this.Request.ActualUrl().Host, StringComparison.OrdinalIgnoreCase))
            {
                return this.Redirect(referrer.ToString());
            }

            return this.Redirect("/" + (!SiteContext.Current.Microsite.IsBlank() ? SiteContext.Current.Microsite + "/" : string.Empty));
        }
    }
}
