/*
 * Request body for syncing product relationships, each identified only by name.
 */
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class SyncProductRelationshipsRequest
    {
        public List<ProductRelationship> ProductRelationships { get; set; } = new List<ProductRelationship>();

        public class ProductRelationship
        {
            public string Name { get; set; }
        }
    }
}
