/*
 * Holds the input for the build-sitemap pipes that SitemapPipeline.BuildSitemap runs against a new
 * BuildSitemapResult: the job and its logger, the target site, and switches and options for
 * product, category, classic CMS, Spire CMS and brand URLs.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.Plugins.Postprocessor.SitemapGeneration.Models;
using System;
using System.Collections.Generic;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters
{
    public class BuildSitemapParameter : PipeParameterBase
    {
        public IntegrationJob IntegrationJob { get; set; }

        public Website Website { get; set; }

        public string Microsite { get; set; }

        public string Domain { get; set; }

        public Uri BaseUri { get; set; }

        public IJobLogger JobLogger { get; set; }

        public IDictionary<Guid, Category> Categories { get; set; }

        /// <summary>
        /// Each Override flag pairs with the matching options object below; what the flag changes
        /// is up to the pipes that read it.
        /// </summary>
        public bool OverrideProductUrls { get; set; }

        public bool OverrideCategoryUrls { get; set; }

        public bool OverrideClassicCMSUrls { get; set; }

        public bool OverrideSpireCMSUrls { get; set; }

        public bool OverrideBrandUrls { get; set; }

        /// <summary>
        /// The options start as fresh default objects, so pipes can read them without a null check
        /// unless a caller assigns null.
        /// </summary>
        public ProductUrlOptions ProductUrlOptions { get; set; } = new ProductUrlOptions();

        public CategoryUrlOptions CategoryUrlOptions { get; set; } = new CategoryUrlOptions();

        public ClassicUrlOptions ClassicCMSUrlOptions { get; set; } = new ClassicUrlOptions();

        public SpireUrlOptions SpireCMSUrlOptions { get; set; } = new SpireUrlOptions();

        public BrandUrlOptions BrandUrlOptions { get; set; } = new BrandUrlOptions();
    }
}
