using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Integration.SitemapGeneration.Models;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{

    public interface ISitemapUrlRetrievalService : IDependency
    {
        /// <summary>
        /// Content-page links, taken only for the live non-default languages passed in.
        /// </summary>
        IEnumerable<SitemapUrl> RetrieveCMSUrls(Uri baseUri, List<WebSiteLanguage> websiteLanguages, Guid websiteId, string microsite);

        /// <summary>
        /// Fills searchResultCategoryIds with the categories whose products were found; category
        /// retrieval depends on that list.
        /// </summary>
        IEnumerable<SitemapUrl> RetrieveProductUrls(
            Uri baseUri,
            WebSite website,
            List<Category> categories,
            List<WebSiteLanguage> websiteLanguages,
            List<Guid> searchResultCategoryIds,
            string microsite);

        /// <summary>
        /// Category links, limited to the ids in categoryIdsWithProducts.
        /// </summary>
        IEnumerable<SitemapUrl> RetrieveCategoryUrls(Uri baseUri, List<Category> categories, List<WebSiteLanguage> websiteLanguages, List<Guid> categoryIdsWithProducts, string microsite);
    }
}
