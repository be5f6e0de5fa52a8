/*
 * Carries a warehouse and its available quantity in API responses, copied field by field from a
 * WarehouseDto. The parameterless constructor leaves every property at its default.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;

    public class WarehouseModel
    {
        public WarehouseModel()
        {
        }

        public WarehouseModel(WarehouseDto productWarehouseDto)
        {
            this.Id = productWarehouseDto.Id;
            this.Name = productWarehouseDto.Name;
            this.Description = productWarehouseDto.Description;
            // The quantity stays a decimal, so fractional stock such as 2.5 is passed through
            // unrounded.
            this.QtyAvailable = productWarehouseDto.QtyAvailable;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public decimal QtyAvailable { get; set; }
    }
}
