/*
 * A PIM category taxonomy together with the websites it is attached to.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryTaxonomy
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Maps the OData next-link annotation that belongs to the embedded Websites list.
        /// </summary>
        [JsonProperty("websites@odata.nextLink")]
        public string WebsitesNextLink { get; set; }

        public ICollection<PimCategoryWebsite> Websites { get; set; } = new List<PimCategoryWebsite>();
    }
}
