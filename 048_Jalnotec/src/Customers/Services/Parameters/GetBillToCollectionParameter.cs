/*
 * Holds the options for a paged bill-to lookup, on top of the paging values from
 * PagingParameterBase. It has an optional id, a filter string, and switches that ask for related
 * data or exclude one-time and create-new entries. [Serializable] lets binary serialization
 * include it.
 */
namespace Jalnotec.Customers.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    [Serializable]
    public class GetBillToCollectionParameter : PagingParameterBase
    {
        public Guid? BillToId { get; set; }

        public string Filter { get; set; }

        public bool GetShipTos { get; set; }

        public bool GetValidation { get; set; }

        public bool GetUserProfiles { get; set; }

        public bool GetCostCodes { get; set; }

        public bool GetAccountsReceivable { get; set; }

        public bool ExcludeOneTime { get; set; }

        public bool ExcludeCreateNew { get; set; }

        [Obsolete("The State is always expanded in the mapper for the result object")]
        public bool GetState { get; set; }

        [Obsolete("The Country is always expanded in the mapper for the result object")]
        public bool GetCountry { get; set; }
    }
}
