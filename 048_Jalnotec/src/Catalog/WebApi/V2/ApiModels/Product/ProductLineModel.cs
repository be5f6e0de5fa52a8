/*
 * Copies a product line's id and name from its service DTO; the empty constructor leaves the id as
 * Guid.Empty and the name null.
 */
using System;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class ProductLineModel : BaseModel
    {
        public ProductLineModel()
        {
        }

        public ProductLineModel(ProductLineDto productLineDto)
        {
            Id = productLineDto.Id;
            Name = productLineDto.Name;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
