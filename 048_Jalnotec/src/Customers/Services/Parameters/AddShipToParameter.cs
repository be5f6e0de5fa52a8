/*
 * Holds the input for creating a ship-to as plain settable properties, with every address and
 * contact field a string; the bill-to it belongs to is given by BillToId, which may be null.
 */
namespace Jalnotec.Customers.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    /// <summary>
    /// A new ship-to under a bill-to, mapped by name from the API's ShipToModel.
    /// </summary>
    public class AddShipToParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        /// <summary>
        /// Nullable, so the caller can leave the one-time flag unset rather than having it forced
        /// to false.
        /// </summary>
        public bool? OneTimeAddress { get; set; }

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
