/*
 * Output of SitemapPipeline.SubmitSitemap: sitemap URL strings, starting as an empty list for
 * pipes to fill.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results
{
    public class SubmitSitemapResult : PipeResultBase
    {
        public ICollection<string> SitemapUrls { get; set; } = new List<string>();
    }
}
