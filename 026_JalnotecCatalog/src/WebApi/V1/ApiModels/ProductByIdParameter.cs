/*
 * Web API input for one product. GetProductByIdMapper adds a price request only when
 * UnitOfMeasure, a nonzero QtyOrdered or a Configuration is supplied.
 */
namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    public class ProductByIdParameter : BaseParameter
    {
        public Guid ProductId { get; set; }

        public Guid? CategoryId { get; set; }
        
        public bool ReplaceProducts { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal QtyOrdered { get; set; }
        
        public List<Guid> Configuration { get; set; }

        public string Expand { get; set; }
    }
}
