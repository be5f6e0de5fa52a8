using System;

using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{

    public interface ISitemapUrlAggregator : IDependency
    {
        /// <summary>
        /// Writes every sitemap file for the website, then the index file that lists them.
        /// </summary>
        void RetrieveSitemapUrls(Uri baseUri, WebSite website, string domain, string microsite);
    }
}
