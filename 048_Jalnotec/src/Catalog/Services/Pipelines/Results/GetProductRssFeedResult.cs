/*
 * Result for GetProductRssFeed, holding current-website details, product lists, Guid-keyed
 * lookups, the built ProductRssFeed and a FileContent string.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class GetProductRssFeedResult : PipeResultBase
    {
        /// <summary>
        /// Every reference here starts null and CurrentWebsiteId starts as Guid.Empty, unlike
        /// siblings that start with empty collections, so each must be checked before use.
        /// </summary>
        public Dictionary<Guid, IEnumerable<Guid>> ProductCategoriesLookup { get; set; }
        public Dictionary<Guid, IEnumerable<string>> CategoryPersonasLookup { get; set; }
        public Guid CurrentWebsiteId { get; set; }
        public string CurrentWebsiteName { get; set; }
        public string CurrentWebsiteUrl { get; set; }
        public string CurrentWebsiteCurrency { get; set; }
        public List<string> CurrentWebsiteLocations { get; set; }
        public List<ProductFeedDto> AllProducts { get; set; }
        /// <summary>
        /// Two separate lists: AllProducts and a second list that, going by its name, leaves out
        /// styled children, which StyledChildrenLookup keeps under Guid keys.
        /// </summary>
        public List<ProductFeedDto> ProductsExceptStyledChildren { get; set; }
        public Dictionary<Guid, List<ProductFeedDto>> StyledChildrenLookup { get; set; }
        public Dictionary<Guid, List<ProductRssFeedAttribute>> AttributeLookup { get; set; }
        public ProductRssFeed ProductRssFeed { get; set; }
        public string FileContent { get; set; }
    }
}
