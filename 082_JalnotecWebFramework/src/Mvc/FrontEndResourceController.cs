/*
 * Serves stored front-end resource content over HTTP GET. It rebuilds a "~/frontendresources/..."
 * virtual path from the route path plus any theme version, version and preview values, then asks
 * the injected theme content provider for that exact path. The stored content is returned with its
 * stored content type, or 404 when the provider has nothing.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Mvc
{
    public class FrontEndResourceController : BaseController
    {
        protected readonly IThemeContentProvider ThemeContentProvider;

        public FrontEndResourceController(IUnitOfWorkFactory unitOfWorkFactory, IThemeContentProvider themeContentProvider) : base(unitOfWorkFactory)
        {
            this.ThemeContentProvider = themeContentProvider;
        }

        [HttpGet]
        public ActionResult Get(string path, string v, Guid? themeVersionId, Guid? previewId)
        {
            string requestPath = $"~/frontendresources/{path}";

            // Parameters are appended in a fixed order (themeVersionId, v, previewId), so the
            // lookup key is stable: path "site.js" with only v "3" becomes
            // "~/frontendresources/site.js?v=3".
            List<string> parameters = new List<string>();
            if (themeVersionId.HasValue)
            {
                parameters.Add($"themeVersionId={themeVersionId}");
            }

            if (!v.IsBlank())
            {
                parameters.Add($"v={v}");
            }

            if (previewId.HasValue)
            {
                parameters.Add($"previewId={previewId}");
            }

            string query = string.Join("&", parameters);

            // With no parameters the "?" is left off, so the key is the bare path.
            if (!query.IsBlank())
            {
                requestPath += "?" + query;
            }

            ThemeContentDto themeContentDto = this.ThemeContentProvider.GetByPath(requestPath);

            if (themeContentDto == null)
            {
                return this.HttpNotFound();
            }

            return this.Content(themeContentDto.Content, themeContentDto.ContentType);
        }
    }
}
