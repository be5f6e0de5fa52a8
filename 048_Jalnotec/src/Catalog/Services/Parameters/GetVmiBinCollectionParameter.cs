namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Request for a paged list of bins, selected either by location or by explicit bin ids.
    /// </summary>
    public class GetVmiBinCollectionParameter : PagingParameterBase
    {
        /// <summary>
        /// Only the location is set; VmiBinIds keeps its empty default list.
        /// </summary>
        public GetVmiBinCollectionParameter(Guid vmiLocationId)
        {
            this.VmiLocationId = vmiLocationId;
        }

        /// <summary>
        /// Replaces the default empty list, so a null argument leaves VmiBinIds null.
        /// </summary>
        public GetVmiBinCollectionParameter(ICollection<Guid> vmiBinIds)
        {
            this.VmiBinIds = vmiBinIds;
        }

        /// <summary>
        /// Gets or sets the VMI Bin identifiers.
        /// </summary>
        /// <value>The VMI Bin identifiers.</value>
        public ICollection<Guid> VmiBinIds { get; set; } = new List<Guid>();

        /// <summary>
        /// Gets or sets the VMI location identifier.
        /// </summary>
        /// <value>The VMI location identifier.</value>
        public Guid VmiLocationId { get; set; }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>The filter.</value>
        public string Filter { get; set; }

        /// <summary>
        /// Gets or sets the search criteria for searching for specific text in a bin and product's number and name.
        /// </summary>
        /// <value>The search criteria.</value>
        public string SearchCriteria { get; set; }

        /// <summary>
        /// Gets or sets the bin number from which to start the list of bins to show.
        /// </summary>
        /// <value>The bin number from.</value>
        public string BinNumberFrom { get; set; }

        /// <summary>
        /// Gets or sets the bin number at which to end the list of bins to show.
        /// </summary>
        /// <value>The bin number to.</value>
        public string BinNumberTo { get; set; }

        /// <summary>
        /// Gets or sets the date from which to start the list of bins to show.
        /// The is based on the date that a count was done for the bin.
        /// </summary>
        /// <value>The previous count from date.</value>
        public DateTime? PreviousCountFromDate { get; set; }

        /// <summary>
        /// Gets or sets the date at which to end the list of bins to show.
        /// The is based on the date that a count was done for the bin.
        /// </summary>
        /// <value>The previous count to date.</value>
        public DateTime? PreviousCountToDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [expand product].
        /// </summary>
        /// <value><c>true</c> if [expand product]; otherwise, <c>false</c>.</value>
        public bool ExpandProduct { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is below minimum.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is below minimum; otherwise, <c>false</c>.
        /// </value>
        public bool IsBelowMinimum { get; set; }

        /// <summary>
        /// Gets or sets the number of times the minimum quantity was reached.
        /// </summary>
        /// <value>The number of times minimum qty was reached.</value>
        public int? NumberOfTimesMinQtyReached { get; set; }

        /// <summary>
        /// Gets or sets the number of previous orders.
        /// </summary>
        /// <value>The number of previous orders.</value>
        public int? NumberOfPreviousOrders { get; set; }

        /// <summary>
        /// Gets or sets the number of visits.
        /// </summary>
        /// <value>The number of visits.</value>
        public int? NumberOfVisits { get; set; }
    }
}
