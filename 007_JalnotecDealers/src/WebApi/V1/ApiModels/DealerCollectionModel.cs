/*
 * Describes the API's page of dealers; the search centre appears here as DefaultLatitude and
 * DefaultLongitude, filled from the service result's Latitude and Longitude.
 */
namespace Jalnotec.Dealers.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class DealerCollectionModel : BaseModel
    {
        public IList<DealerModel> Dealers { get; set; } = new List<DealerModel>();

        public PaginationModel Pagination { get; set; }

        public string DistanceUnitOfMeasure { get; set; }

        public double DefaultLatitude { get; set; }

        public double DefaultLongitude { get; set; }
    }
}
