/*
 * Carries the options for fetching one bill-to: its id and switches that pull related data or
 * relax checks. GetBillTo in the update chain fills only BillToId and GetCostCodes, so there every
 * other switch keeps its default false and CustomerSettings stays null.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Customers.Services.Parameters
{
    public class GetBillToParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        public bool GetShipTos { get; set; }

        public bool GetValidation { get; set; }

        public bool GetUserProfiles { get; set; }

        public bool GetCostCodes { get; set; }

        public bool GetAccountsReceivable { get; set; }

        public bool ExcludeOneTime { get; set; }

        public bool ExcludeCreateNew { get; set; }

        public bool SkipUserBillToValidation { get; set; }

        /// <summary>
        /// Settings a caller already read; when null the handler reads them.
        /// </summary>
        public Results.GetCustomerSettingsResult CustomerSettings { get; set; }

        [Obsolete("The State is always expanded in the mapper for the result object")]
        public bool GetState { get; set; }

        [Obsolete("The Country is always expanded in the mapper for the result object")]
        public bool GetCountry { get; set; }
    }
}
