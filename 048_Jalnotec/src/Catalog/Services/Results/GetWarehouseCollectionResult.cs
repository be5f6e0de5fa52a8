/*
 * Holds a paged list of warehouse DTOs with a latitude, a longitude, an integer radius and a
 * distance unit name.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities.Dtos;

    public class GetWarehouseCollectionResult : PagingResultBase
    {
        public ICollection<WarehouseDto> WarehouseDtos { get; set; }

        public string DistanceUnitOfMeasure { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }
    }
}
