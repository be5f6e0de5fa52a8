/*
 * Response body for the cart inventory endpoint, holding availability keyed by Guid, copied
 * straight from the service result.
 */
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.WebApi;
using Jalnotec.Catalog.Services.Dtos;
using System;
using System.Collections.Generic;

namespace Jalnotec.RealTimeInventory.WebApi.V1.ApiModels
{
    public class RealTimeCartInventoryModel : BaseModel
    {
        public virtual Dictionary<Guid, AvailabilityDto> WarehouseAvailabilities { get; set; }
    }

}
