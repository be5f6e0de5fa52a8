/*
 * Accumulates state across the build-sitemap pipes: the default and live languages, the category
 * ids seen, the pending sitemap URLs held in a BatchingCollection, the sitemap files written and
 * an int for each sitemap identifier string.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap.Interfaces;
using System;
using System.Collections.Generic;
using ILanguage = Jalnotec.Data.Entities.Dtos.Interfaces.ILanguage;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results
{
    public class BuildSitemapResult : PipeResultBase
    {
        public ILanguage DefaultLanguage { get; set; }
        public ICollection<WebsiteLanguage> LiveSiteLanguages { get; set; } = new List<WebsiteLanguage>();
        public HashSet<Guid> CategoryIds { get; set; } = new HashSet<Guid>();

        /// <summary>
        /// Starts with the BatchingCollection defaults of 40000 items per batch and an OnBatch that
        /// just returns true, so full batches are cleared and go nowhere unless a pipe sets
        /// OnBatch.
        /// </summary>
        public IBatchingCollection<SitemapUrl> SitemapUrls { get; set; } = new BatchingCollection<SitemapUrl>();

        public ICollection<Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models.Sitemap> Sitemaps { get; set; } = new List<Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models.Sitemap>();

        public Dictionary<string, int> SitemapIdentifiers = new Dictionary<string, int>();
    }
}
