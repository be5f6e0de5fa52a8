/*
 * Request parameter for listing brands: starting-letter and manufacturer filters, explicit brand
 * ids, expand text, paging, sort and a randomize switch.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    public class BrandCollectionParameter : BaseParameter
    {
        public string StartsWith { get; set; }

        public string Manufacturer { get; set; }

        /// <summary>
        /// Created as an empty list, so it is not null unless a caller sets it to null.
        /// </summary>
        public IList<Guid> BrandIds { get; set; } = new List<Guid>();

        public string Expand { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }

        public bool Randomize { get; set; }
    }
}
