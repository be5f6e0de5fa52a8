/*
 * Holds the options for a paged ship-to lookup: optional bill-to and ship-to ids, a filter string,
 * and switches for validation data and approval counts. It also has exclusion flags for show-all,
 * create-new, bill-to and one-time entries, plus AssignedOnly. Paging values come from
 * PagingParameterBase.
 */
namespace Jalnotec.Customers.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    [Serializable]
    public class GetShipToCollectionParameter : PagingParameterBase
    {
        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string Filter { get; set; }

        public bool GetValidation { get; set; }

        public bool GetApprovalCounts { get; set; }

        [Obsolete("The State is always expanded in the mapper for the result object")]
        public bool GetState { get; set; }

        [Obsolete("The Country is always expanded in the mapper for the result object")]
        public bool GetCountry { get; set; }

        public bool ExcludeShowAll { get; set; }

        public bool ExcludeCreateNew { get; set; }

        public bool ExcludeBillTo { get; set; }

        public bool ExcludeOneTime { get; set; }

        public bool AssignedOnly { get; set; }
    }
}
