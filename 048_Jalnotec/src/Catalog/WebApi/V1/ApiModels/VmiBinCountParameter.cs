/*
 * Holds the criteria for counting bins. Unlike the collection parameter, the location id here is
 * nullable, and there is no paging.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinCountParameter : BaseParameter
    {
        public bool IsBelowMinimum { get; set; }

        public int? NumberOfTimesMinQtyReached { get; set; }

        public int? NumberOfPreviousOrders { get; set; }

        public int? NumberOfVisits { get; set; }

        public Guid? VmiLocationId { get; set; }
    }
}
