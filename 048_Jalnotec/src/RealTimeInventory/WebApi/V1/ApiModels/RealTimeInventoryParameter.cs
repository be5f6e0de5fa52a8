/*
 * Request body for the product inventory endpoint. IncludeAlternateInventory is true when omitted,
 * and Configurations starts as an empty dictionary rather than null.
 */
using Jalnotec.Core.WebApi;
using System;
using System.Collections.Generic;

namespace Jalnotec.RealTimeInventory.WebApi.V1.ApiModels
{
    public class RealTimeInventoryParameter : BaseParameter
    {
        public ICollection<Guid> ProductIds { get; set; }

        public Dictionary<string, string> Properties { get; set; }

        public bool IncludeAlternateInventory { get; set; } = true;

        public Dictionary<Guid, List<Guid>> Configurations { get; set; } = new Dictionary<Guid, List<Guid>>();
    }
}
