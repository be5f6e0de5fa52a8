/*
 * Sets the distance unit of measure on the warehouse collection result. The unit comes from the
 * country of the first warehouse DTO that has a country. If none has a country, including when the
 * list is empty, the imperial unit name is used. It runs at order 800, after GetWarehouses (700)
 * has filled the DTO list.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseCollectionHandler
{
    [DependencyName(nameof(PopulateResult))]
    public sealed class PopulateResult : HandlerBase<GetWarehouseCollectionParameter, GetWarehouseCollectionResult>
    {
        public override int Order => 800;

        public override GetWarehouseCollectionResult Execute(IUnitOfWork unitOfWork, GetWarehouseCollectionParameter parameter, GetWarehouseCollectionResult result)
        {
            result.DistanceUnitOfMeasure = FindDistanceUnitOfMeasure(result.WarehouseDtos, unitOfWork);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Only one warehouse decides the unit. With DTOs in the US and Germany, whichever of them
        /// comes first in the list sets the unit for the whole result.
        /// </summary>
        private string FindDistanceUnitOfMeasure(ICollection<WarehouseDto> warehouses, IUnitOfWork unitOfWork)
        {
            var warehouse = warehouses.FirstOrDefault(o => o.CountryId != null);
            if (warehouse == null || warehouse.CountryId == null)
            {
                // Returns the enum member's name as a string, matching the string type of
                // Country.DistanceUnitOfMeasure.
                return Jalnotec.Core.Interfaces.EnumTypes.DistanceUnitOfMeasure.Imperial.ToString();
            }

            // The country is read by the ID of the chosen warehouse, and its stored unit string is
            // returned unchanged.
            var country = unitOfWork.GetRepository<Country>().Get(warehouse.CountryId.GetValueOrDefault());
            return country.DistanceUnitOfMeasure;
        }
    }
}
