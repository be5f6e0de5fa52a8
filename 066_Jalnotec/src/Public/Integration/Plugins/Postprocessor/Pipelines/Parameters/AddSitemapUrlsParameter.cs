/*
 * Carries the input for one run of the add-sitemap-URLs pipes, which
 * SitemapPipeline.AddSiteMapUrls pairs with a fresh AddSitemapUrlsResult.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using System;
using System.Collections.Generic;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters
{
    public class AddSitemapUrlsParameter : PipeParameterBase
    {
        /// <summary>
        /// The URLs to add in this run; nothing here checks them for null or empty.
        /// </summary>
        public IEnumerable<SitemapUrl> SitemapUrls { get; set; }

        public int BatchSize { get; set; }

        public Website Website { get; set; }

        public string Domain { get; set; }

        public string Microsite { get; set; }

        public Uri BaseUri { get; set; }

        public string Identifier { get; set; }
    }
}
