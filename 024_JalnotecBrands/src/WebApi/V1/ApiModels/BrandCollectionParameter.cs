/*
 * Query options for listing brands. Filters cover starting text, manufacturer or explicit ids,
 * with options for expansion, paging, sorting and randomizing.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandCollectionParameter : BaseParameter
    {
        public string StartsWith { get; set; }

        public string Manufacturer { get; set; }

        public string Expand { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }

        public bool Randomize { get; set; }

        /// <summary>
        /// This starts as an empty list, so it is null only if a caller assigns null.
        /// </summary>
        public IList<Guid> BrandIds { get; set; } = new List<Guid>();
    }
}
