/*
 * Request options for a single product: a required id, optional category, unit of measure,
 * quantity, configuration choices, expansions and flags. ReplaceProducts and
 * IncludeAlternateInventory default to true, and the remaining boolean flags default to false.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductParameter : BaseParameter
    {
        public Guid ProductId { get; set; }

        public Guid? CategoryId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal QtyOrdered { get; set; }

        public bool ReplaceProducts { get; set; } = true;

        public List<Guid> Configuration { get; set; }

        public string Expand { get; set; }

        public bool AddToRecentlyViewed { get; set; }

        public int AlsoPurchasedMaxResults { get; set; }

        public bool ApplyPersonalization { get; set; }

        public string IncludeAttributes { get; set; }

        public bool IncludeAlternateInventory { get; set; } = true;
    }
}
