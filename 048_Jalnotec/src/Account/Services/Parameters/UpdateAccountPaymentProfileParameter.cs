/*
 * Changes to one stored card, picked by AccountPaymentProfileId; card type, card numbers and
 * security code are not among the fields.
 */
namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;
    using System;

    /// <summary>
    /// Changes to a stored card; a null leaves a field as it is.
    /// </summary>
    public class UpdateAccountPaymentProfileParameter : ParameterBase
    {
        /// <summary>
        /// Not nullable, so an unset id reads as Guid.Empty.
        /// </summary>
        public Guid AccountPaymentProfileId { get; set; }

        public string Description { get; set; }

        public string CardHolderName { get; set; }

        public string ExpirationDate { get; set; }

        /// <summary>
        /// Nullable, unlike the add parameter's IsDefault, so leaving it out is distinct from
        /// false.
        /// </summary>
        public bool? IsDefault { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}
