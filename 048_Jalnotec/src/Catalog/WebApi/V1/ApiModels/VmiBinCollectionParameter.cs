/*
 * Carries the query options for listing bins in one VMI location. These are filter, sort, search
 * text and paging, plus criteria on bin numbers, previous count dates and activity counts.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinCollectionParameter : BaseParameter
    {
        public Guid VmiLocationId { get; set; }

        public string Filter { get; set; }

        public string Sort { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string SearchCriteria { get; set; }

        /// <summary>
        /// BinNumberFrom and BinNumberTo form a from-to pair, as do the two PreviousCount dates
        /// below. Those dates are nullable, so either end can be left unset.
        /// </summary>
        public string BinNumberFrom { get; set; }

        public string BinNumberTo { get; set; }

        public DateTime? PreviousCountFromDate { get; set; }

        public DateTime? PreviousCountToDate { get; set; }

        public bool IsBelowMinimum { get; set; }

        public int? NumberOfTimesMinQtyReached { get; set; }

        public int? NumberOfPreviousOrders { get; set; }

        public int? NumberOfVisits { get; set; }
    }
}
