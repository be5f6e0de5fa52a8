/*
 * Describes a bill-to as returned by the API. It adds guest and default flags, budget and
 * cost-code details, a currency symbol, validation and receivables data, and its ship-tos to the
 * shared address fields.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;
using Jalnotec.Customers.Services.Dtos;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class BillToModel : BaseAddressModel
    {
        /// <summary>
        /// ShipTos starts as an empty list, so callers can add to it without first checking for
        /// null.
        /// </summary>
        public BillToModel()
        {
            this.ShipTos = new List<ShipToModel>();
        }

        public string ShipTosUri { get; set; }

        public bool IsGuest { get; set; }

        public string Label { get; set; }

        public string BudgetEnforcementLevel { get; set; }

        public string CostCodeTitle { get; set; }

        public string CustomerCurrencySymbol { get; set; }

        [AllowUndefined]
        public List<CostCodeModel> CostCodes { get; set; }

        [AllowUndefined]
        public List<ShipToModel> ShipTos { get; set; }

        [AllowUndefined]
        public CustomerValidationDto Validation { get; set; }

        public bool IsDefault { get; set; }

        [AllowUndefined]
        public AccountsReceivableDto AccountsReceivable { get; set; }
    }
}
