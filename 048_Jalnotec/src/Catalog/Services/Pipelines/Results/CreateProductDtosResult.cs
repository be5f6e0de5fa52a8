/*
 * Result for CreateProductDtos, holding Category, Brand and ProductLine references, product lists
 * and a NotAllProductsAllowed flag that defaults to false.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateProductDtosResult : PipeResultBase
    {
        public Category Category { get; set; }
        public Brand Brand { get; set; }
        public ProductLine ProductLine { get; set; }
        /// <summary>
        /// These three lists start empty rather than null, so code can add to them or iterate them
        /// without a null check.
        /// </summary>
        public IList<Guid> ProductIdsInOrder { get; set; } = new List<Guid>();
        public IList<ProductDto> ProductDtos { get; set; } = new List<ProductDto>();
        public IList<Product> Products { get; set; } = new List<Product>();
        public bool NotAllProductsAllowed { get; set; }
    }
}
