/*
 * Declares a dependency that gathers sitemap URLs for a website, domain and microsite under a base
 * URI.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{

    public interface ISitemapUrlAggregator : IDependency
    {
        IList<string> RetrieveSitemapUrls(Uri baseUri, Website website, string domain, string microsite);
    }
}
