/*
 * Writes the parameter's sitemap URLs into sitemap files, one file per batch of BatchSize entries,
 * and records each file's absolute address in the result. Each batch goes to the file generator
 * with the website id, domain and microsite. The returned file name is prefixed with the microsite
 * folder when one is set, then resolved against BaseUri.
 */
namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.AddSitemapUrls
{
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.SitemapGeneration;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
    using Sitemap = Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models.Sitemap;

    public sealed class AddSitemapUrls : IPipe<AddSitemapUrlsParameter, AddSitemapUrlsResult>
    {
        private readonly ISitemapFileGenerator sitemapFileGenerator;

        public AddSitemapUrls(ISitemapFileGenerator sitemapFileGenerator)
        {
            this.sitemapFileGenerator = sitemapFileGenerator;
        }

        public int Order => 100;

        public AddSitemapUrlsResult Execute(IUnitOfWork unitOfWork, AddSitemapUrlsParameter parameter, AddSitemapUrlsResult result)
        {
        foreach (var batch in parameter.SitemapUrls.Batch(parameter.BatchSize))
            {
                // The name argument is result.FileCount plus one as text, e.g. a FileCount of 4
                // gives "5".
                var sitemapFilename = this.sitemapFileGenerator.GenerateSitemapFile((result.FileCount + 1).ToString(), new SitemapUrlSet(batch.ToList()), parameter.Website.Id, parameter.Domain, parameter.Microsite);

                if (parameter.Microsite != string.Empty)
                {
                    // e.g. microsite "shop" and a returned name "a.xml" give "shop/a.xml".
                    sitemapFilename = parameter.Microsite + "/" + sitemapFilename;
                }

                // Resolution follows System.Uri rules: if BaseUri lacks a trailing slash, its last
                // path segment is replaced by the file name.
                result.Sitemaps.Add(new Sitemap(new System.Uri(parameter.BaseUri, sitemapFilename)));
            }

            return result;
        }
    }
}
