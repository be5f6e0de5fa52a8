/*
 * Carries the same inputs as the RSS feed item parameter: one feed product, the current website's
 * details and Guid-keyed lookups. It is used for building an RSS feed variant entry.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateProductRssFeedVariantParameter : PipeParameterBase
    {
        public ProductFeedDto Product { get; set; }

        public Guid CurrentWebsiteId { get; set; }

        public string CurrentWebsiteName { get; set; }

        public string CurrentWebsiteUrl { get; set; }

        public string CurrentWebsiteCurrency { get; set; }

        public List<string> CurrentWebsiteLocations { get; set; }

        public Dictionary<Guid, IEnumerable<Guid>> ProductCategoriesLookup { get; set; }

        public Dictionary<Guid, IEnumerable<string>> CategoryPersonasLookup { get; set; }

        /// <summary>
        /// Maps a Guid to a list of feed product DTOs; like the other lookups it is null until
        /// assigned.
        /// </summary>
        public Dictionary<Guid, List<ProductFeedDto>> StyledChildrenLookup { get; set; }

        public Dictionary<Guid, List<ProductRssFeedAttribute>> AttributeLookup { get; set; }
    }
}
