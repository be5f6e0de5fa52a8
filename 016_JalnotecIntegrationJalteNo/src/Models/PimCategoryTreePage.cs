/*
 * One page of category trees read from an OData response.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryTreePage
    {
        /// <summary>
        /// Stays null when the response carries no next link.
        /// </summary>
        [JsonProperty("@odata.nextLink")]
        public Uri NextLink { get; set; }

        [JsonProperty("Value")]
        public ICollection<PimCategoryTree> Categories { get; set; } = new List<PimCategoryTree>();
    }
}
