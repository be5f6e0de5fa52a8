/*
 * Holds one page of dealers with the search centre, radius and distance unit the search used;
 * Dealers starts as an empty list rather than null.
 */
namespace Jalnotec.Dealers.Services.Results
{
    using System.Collections.Generic;
    using Jalnotec.Core.Services;
    using Jalnotec.Dealers.Services.Dtos;

    public class GetDealerCollectionResult : PagingResultBase
    {
        public IList<DealerDto> Dealers { get; set; } = new List<DealerDto>();

        public string DistanceUnitOfMeasure { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }
    }
}
