using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    /// A page of warehouses near a point, with the point and radius searched.
    /// </summary>
    public class WarehouseCollectionModel : BaseModel
    {
        public List<WarehouseModel> Warehouses { get; set; }

        public string DistanceUnitOfMeasure { get; set; }

        public PaginationModel Pagination { get; set; }

        public double DefaultLatitude { get; set; }

        public double DefaultLongitude { get; set; }

        public int DefaultRadius { get; set; }
    }
}
