/*
 * Lists the products whose images are to be populated, with an optional styled parent DTO; the
 * styles pipeline passes its styled children and parent here.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class PopulateImagesParameter : PipeParameterBase
    {
        /// <summary>
        /// The parent defaults to null when omitted.
        /// </summary>
        public PopulateImagesParameter(IList<Product> products, ProductDto styledParentProductDto = null)
        {
            this.Products = products;
            this.StyledParentProductDto = styledParentProductDto;
        }

        public IList<Product> Products { get; set; }

        public ProductDto StyledParentProductDto { get; set; }
    }
}
