/*
 * Request parameter for a paged brand listing. It has several optional filters and flags for top
 * sellers, HTML content, custom properties and random order.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetBrandCollectionParameter : PagingParameterBase
    {
        public Language Language { get; set; }

        public Guid? BrandId { get; set; }

        public Guid? WebsiteId { get; set; }

        /// <summary>
        /// BrandIds starts as an empty list, so callers can add ids without creating one.
        /// </summary>
        public IList<Guid> BrandIds { get; set; } = new List<Guid>();

        public string StartsWith { get; set; }

        public string Manufacturer { get; set; }

        public bool GetTopSellers { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetCustomProperties { get; set; }

        public bool Randomize { get; set; }
    }
}
