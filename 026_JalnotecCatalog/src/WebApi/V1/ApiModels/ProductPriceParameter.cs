/*
 * Web API input for a price request: the product id as text, the unit of measure, the quantity
 * ordered and a list of configuration ids. The mapper copies it into GetProductPriceParameter.
 */
namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class ProductPriceParameter : BaseParameter
    {
        public string ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal QtyOrdered { get; set; }

        public List<Guid> Configuration { get; set; }
    }
}
