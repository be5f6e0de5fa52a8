/*
 * Requests cross-sells for a product, inheriting the product loading flags and paging from
 * GetProductsParameterBase.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Services;

    public class GetCrossSellCollectionParameter : GetProductsParameterBase
    {
        /// <summary>
        /// WebCrossSell is the only constructor argument; ProductId stays Guid.Empty and CategoryId
        /// null until set.
        /// </summary>
        public GetCrossSellCollectionParameter(bool webCrossSell)
        {
            this.WebCrossSell = webCrossSell;
        }

        public bool WebCrossSell { get; set; }

        public Guid ProductId { get; set; }

        public Guid? CategoryId { get; set; }
    }
}
