/*
 * Response carrying a collection of product DTOs for cross-sell results, left null until assigned.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class CrossSellCollectionModel : BaseModel
    {
        public ICollection<ProductDto> Products { get; set; }
    }
}
