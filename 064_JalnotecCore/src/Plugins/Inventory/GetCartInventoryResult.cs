/*
 * Holds AvailabilityDto values keyed by warehouse Guid; the dictionary starts empty, so callers
 * can add entries without checking for null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class GetCartInventoryResult : ResultBase
    {
        public Dictionary<Guid, AvailabilityDto> WarehouseAvailabilities { get; set; } = new Dictionary<Guid, AvailabilityDto>();
    }
}
