/*
 * Requests one product by id, with an optional category, unit of measure and price inputs on top
 * of the shared loading flags and paging from GetProductsParameterBase.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;

    public class GetProductParameter : GetProductsParameterBase
    {
        public Guid ProductId { get; set; }

        public Guid? CategoryId { get; set; }

        public bool ReplaceProducts { get; set; }

        public bool AddToRecentlyViewed { get; set; }

        public bool GetAlsoPurchasedProducts { get; set; }

        /// <summary>
        /// Defaults to 0; no constructor here sets it, so a caller must set it along with
        /// GetAlsoPurchasedProducts.
        /// </summary>
        public int AlsoPurchasedMaxResults { get; set; }

        /// <summary>
        /// Null unless a caller supplies price inputs.
        /// </summary>
        public ICollection<GetProductPriceParameter> PriceParameters { get; set; }

        public string UnitOfMeasure { get; set; }
        
        public bool GetHiddenProduct { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
