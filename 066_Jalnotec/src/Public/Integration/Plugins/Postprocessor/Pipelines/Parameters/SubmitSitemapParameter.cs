/*
 * Bundles what a sitemap-submission pipeline step receives, together with job and logger context;
 * the sitemap root is typed as ISitemapFile, so either an index or a plain URL set fits.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters
{
    public class SubmitSitemapParameter : PipeParameterBase
    {
        public IntegrationJob IntegrationJob { get; set; }

        public IJobLogger JobLogger { get; set; }

        public ISitemapFile SitemapIndex { get; set; }

        /// <summary>
        /// Stays true unless a caller sets it to false.
        /// </summary>
        public bool SubmitToIndexNow { get; set; } = true;
    }
}
