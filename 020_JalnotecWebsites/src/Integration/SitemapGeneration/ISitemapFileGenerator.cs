/*
 * Declares a dependency that writes one sitemap file for a website, domain and microsite,
 * returning a string the aggregator treats as the file's path.
 */
using System;

using Jalnotec.Websites.Integration.SitemapGeneration.Models;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ISitemapFileGenerator : IDependency
    {
        string GenerateSitemapFile<T>(string fileNameIdentifier, T content, Guid websiteId, string domain, string microsite) where T : ISitemapFile;
    }
}
