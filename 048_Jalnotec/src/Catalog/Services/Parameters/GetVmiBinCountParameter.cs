/*
 * Filters a count of VMI bins by an optional location and by below-minimum and usage thresholds;
 * the nullable ones stay null unless set.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    public class GetVmiBinCountParameter : ParameterBase
    {
        public bool IsBelowMinimum { get; set; }

        public int? NumberOfTimesMinQtyReached { get; set; }

        public int? NumberOfPreviousOrders { get; set; }

        public int? NumberOfVisits { get; set; }

        public Guid? VmiLocationId { get; set; }
    }
}
