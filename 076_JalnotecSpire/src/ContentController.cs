using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Spire.Models;
using Jalnotec.Spire.Services;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Routing;
using Newtonsoft.Json;

namespace Jalnotec.Spire
{
    [RoutePrefix("api/v2/content")]
    public class ContentController : ApiController
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly IRetrievePageService retrievePageService;
        private readonly IMobiusThemeService mobiusThemeService;
        private readonly IPageLinkService pageLinkService;
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public ContentController(
            IUnitOfWorkFactory unitOfWorkFactory,
            IRetrievePageService retrievePageService,
            IMobiusThemeService mobiusThemeService,
            IPageLinkService pageLinkService,
            ICatalogPathBuilder catalogPathBuilder)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.retrievePageService = retrievePageService;
            this.mobiusThemeService = mobiusThemeService;
            this.pageLinkService = pageLinkService;
            this.catalogPathBuilder = catalogPathBuilder;
        }
        
        /// <summary>
        /// This method provides the ability to get details for the specified page type.
        /// </summary>
        /// <param name="type">The name of the page.</param>
        [Route("PageByType", Name = "PageByTypeV2")]
        [HttpGet]
        [ResponseType(typeof(PageModel))]
        public IHttpActionResult PageByType(string type)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var result = this.retrievePageService.GetPageByType(unitOfWork, SiteContext.Current, type);

            return this.Ok(result);
        }

        /// <summary>
        /// This method provides the ability to get a collection of child pages, given the parent. No information from parent page - only a child page collection.
        /// </summary>
        /// <param name="parentNodeId">The Guid of the parent node.</param>
        [Route("PagesByParent", Name = "PagesByParentV2")]
        [HttpGet]
        public IHttpActionResult PagesByParent(Guid parentNodeId)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            return this.Ok(retrievePageService.GetPagesByParent(unitOfWork, SiteContext.Current, parentNodeId));
        }

        /// <summary>
        /// This method provides the ability to get details for the page at the specified URL.
        /// </summary>
        /// <param name="url">The URL of the page.</param>
        [Route("PageByUrl", Name = "PageByUrlV2")]
        [HttpGet]
        [ResponseType(typeof(PageModel))]
        public IHttpActionResult PageByUrl(string url)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var page = this.retrievePageService.GetPageByUrl(unitOfWork, SiteContext.Current, url);
            return this.Ok(page);
        }

        /// <summary>
        /// This method returns the URL of the first published page of the specified type.
        /// For brand pages, the brand root path is returned.
        /// </summary>
        /// <param name="type">Page type</param>
        [Route("PageUrlByType", Name = "PageUrlByTypeV2")]
        [HttpGet]
        [ResponseType(typeof(string))]
        public IHttpActionResult PageUrlByType(string type)
        {
            // Brand pages take no lookup; the root path comes from the catalog path builder and
            // gets a leading slash added.
            if (type.EqualsIgnoreCase("brandsPage"))
            {
                return Json($"/{catalogPathBuilder.GetBrandRootPath(null)}");
            }

            // First, get all page url available
            var pageUrls = retrievePageService.GetPublishedPageUrlsByType(unitOfWorkFactory.GetUnitOfWork(), SiteContext.Current, type);
            // Only the first published URL is returned; when none exist the JSON body is null
            // rather than a not-found response.
            return Json(pageUrls.Select(o=>o.Url).FirstOrDefault());
        }

        [Route("PageLinks", Name = "PageLinksV2")]
        [HttpGet]
        [ResponseType(typeof(PageLinkModel[]))]
        public IHttpActionResult PageLinks()
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            return this.Ok(this.pageLinkService.GetLinks(unitOfWork, SiteContext.Current));
        }

        /// <summary>
        /// Unlike the other actions, this reads from the tracked table, and a name with no match
        /// returns Guid.Empty instead of an error.
        /// </summary>
        [Route("GetNodeIdForPageName", Name = "GetNodeIdForPageNameV2")]
        [HttpGet]
        public IHttpActionResult GetNodeIdForPageName([FromUri] string pageName)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            // Exact name comparison; when several pages share a name, whichever row the database
            // yields first wins.
            var foundNode = unitOfWork.GetRepository<PageState>().GetTable()
                .Where(o => o.Name == pageName)
                .Select(o => o.NodeId)
                .FirstOrDefault();
            return this.Ok(foundNode);
        }

        /// <summary>
        /// Requests the theme.
        /// </summary>
        [Route("Theme", Name = "ThemeV2")]
        [HttpGet]
        [ResponseType(typeof(Dictionary<string, object>))]
        public async Task<IHttpActionResult> ThemeAsync(CancellationToken cancellationToken)
        {
            var theme = await this.mobiusThemeService.GetThemeAsync(this.unitOfWorkFactory.GetUnitOfWork(), SiteContext.Current, cancellationToken);
            // Null, empty or whitespace theme text produces an empty JSON object so clients always
            // receive an object.
            if (string.IsNullOrWhiteSpace(theme))
            {
                return this.Ok(new object());
            }
            else
            {
                // The stored theme must be a JSON object at the top level; any other JSON shape
                // makes deserialization throw.
                return this.Ok(JsonConvert.DeserializeObject<Dictionary<string, object>>(theme));
            }
        }
    }
}
