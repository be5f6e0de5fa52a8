/*
 * Holds the changes for an existing bill-to, picked by BillToId, with every address field a string
 * and CostCodes typed by the web API's CostCodeModel.
 */
namespace Jalnotec.Customers.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Changes to a bill-to, mapped by name from the API's BillToModel; a null value leaves the field as it is.
    /// </summary>
    public class UpdateBillToParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        /// <summary>
        /// Unlike IsGuest on AddBillToParameter, this one is nullable, so an update can leave the
        /// guest flag unset.
        /// </summary>
        public bool? IsGuest { get; set; }

        /// <summary>
        /// A plain bool, so it is false whenever the caller does not set it; it cannot express
        /// leaving the flag unset the way IsGuest can.
        /// </summary>
        public bool IsVmiLocation { get; set; }

        public string BudgetEnforcementLevel { get; set; }

        public string CostCodeTitle { get; set; }

        public List<Jalnotec.Customers.WebApi.V1.ApiModels.CostCodeModel> CostCodes { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        public string Attention { get; set; }

        public string City { get; set; }

        public string CompanyName { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public string PostalCode { get; set; }

        public string CountryId { get; set; }

        public string StateId { get; set; }
    }
}
