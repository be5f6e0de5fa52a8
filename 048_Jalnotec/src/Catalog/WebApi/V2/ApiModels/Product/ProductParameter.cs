/*
 * Request options for fetching one product by id, with an optional category id.
 * AddToRecentlyViewed and ApplyPersonalization default to true when not sent.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class ProductParameter : BaseParameter
    {
        public Guid ProductId { get; set; }

        public string IncludeAttributes { get; set; }

        public string Expand { get; set; }

        public Guid? CategoryId { get; set; }

        public bool AddToRecentlyViewed { get; set; } = true;

        public bool ApplyPersonalization { get; set; } = true;
    }
}
