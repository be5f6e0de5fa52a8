/*
 * A warehouse contract with a name, description, ship site, default flag and optional deactivation
 * time; WarehouseDto implements it.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IWarehouse : IEntityDto
    {
        string Name { get; set; }

        string Description { get; set; }

        string ShipSite { get; set; }

        bool IsDefault { get; set; }

        DateTimeOffset? DeactivateOn { get; set; }
    }
}
