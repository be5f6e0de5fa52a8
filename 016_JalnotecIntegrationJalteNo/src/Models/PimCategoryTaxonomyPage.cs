/*
 * One page of taxonomies read from an OData response.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryTaxonomyPage
    {
        [JsonProperty("@odata.nextLink")]
        public Uri NextLink { get; set; }

        /// <summary>
        /// Newtonsoft falls back to a case-insensitive match, so a lowercase value array also fills
        /// this list.
        /// </summary>
        [JsonProperty("Value")]
        public ICollection<PimCategoryTaxonomy> Taxonomies { get; set; } = new List<PimCategoryTaxonomy>();
    }
}
