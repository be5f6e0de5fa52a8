/*
 * One page of category properties read from an OData response.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryPropertyPage
    {
        /// <summary>
        /// Stays null when the response has no next link.
        /// </summary>
        [JsonProperty("@odata.nextLink")]
        public Uri NextLink { get; set; }

        [JsonProperty("Value")]
        public ICollection<PimCategoryProperty> Properties { get; set; } = new List<PimCategoryProperty>();
    }
}
