/*
 * Output of the add-sitemap-URLs pipes: the URLs handled and the sitemap files produced, both
 * starting as empty lists so pipes can append without null checks.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using System.Collections.Generic;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results
{
    public class AddSitemapUrlsResult : PipeResultBase
    {
        public IEnumerable<SitemapUrl> Urls { get; set; } = new List<SitemapUrl>();

        /// <summary>
        /// Adding to this list is what advances FileCount, for example from 0 to 1 after the first
        /// file.
        /// </summary>
        public ICollection<Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models.Sitemap> Sitemaps { get; set; } = new List<Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models.Sitemap>();

        /// <summary>
        /// The sitemap files written so far, which numbers the next one.
        /// </summary>
        public int FileCount => this.Sitemaps.Count;
    }
}
