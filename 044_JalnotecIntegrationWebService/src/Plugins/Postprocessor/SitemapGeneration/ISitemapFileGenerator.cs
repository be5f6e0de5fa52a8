/*
 * Generates a sitemap file for any ISitemapFile content type, keyed by a file name identifier,
 * website id, domain and microsite, returning a string.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.SitemapGeneration
{
    public interface ISitemapFileGenerator : IDependency
    {
        string GenerateSitemapFile<T>(string fileNameIdentifier, T content, Guid websiteId, string domain, string microsite)
            where T : ISitemapFile;
    }
}
