/*
 * Declares a dependency that yields sitemap entries in three groups, content pages, products and
 * categories, each resolved under a base URI for a microsite.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{

    public interface ISitemapUrlRetrievalService : IDependency
    {
        /// <summary>
        /// Content-page links, each with links to the page in the live languages.
        /// </summary>
        IEnumerable<SitemapUrl> RetrieveCMSUrls(Uri baseUri, Guid websiteId, string microsite);

        /// <summary>
        /// The aggregator passes an empty search-result id list here and reads it once enumeration
        /// ends.
        /// </summary>
        IEnumerable<SitemapUrl> RetrieveProductUrls(
            Uri baseUri,
            Website website,
            List<Category> categories,
            List<Guid> searchResultCategoryIds,
            string microsite);

        /// <summary>
        /// categoryIdsWithProducts holds the ids of categories whose tree contains a search-result
        /// id.
        /// </summary>
        IEnumerable<SitemapUrl> RetrieveCategoryUrls(Uri baseUri, List<Category> categories, Website website, List<Guid> categoryIdsWithProducts, string microsite);
    }
}
