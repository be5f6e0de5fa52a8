/*
 * Carries the warehouse id to look up, plus flags requesting its alternate warehouses and custom
 * properties.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetWarehouseParameter : ParameterBase
    {
        public Guid WarehouseId { get; set; }

        public bool GetAlternateWarehouses { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
