/*
 * Holds fifteen address field entries, from Address1 through State. Each one is null until
 * something sets it, and nothing here fills, orders or checks them.
 */
namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// One display entry per address field, mapped by name from AddressFieldDisplayCollectionDto.
    /// </summary>
    public class AddressFieldDisplayCollectionModel : BaseModel
    {
        /// <summary>
        /// Each property name must match its source field exactly; if one is renamed, the by-name
        /// mapping no longer finds it and the entry stays null.
        /// </summary>
        public AddressFieldDisplayModel Address1 { get; set; }

        public AddressFieldDisplayModel Address2 { get; set; }

        public AddressFieldDisplayModel Address3 { get; set; }

        public AddressFieldDisplayModel Address4 { get; set; }

        public AddressFieldDisplayModel Attention { get; set; }

        public AddressFieldDisplayModel City { get; set; }

        public AddressFieldDisplayModel CompanyName { get; set; }

        public AddressFieldDisplayModel Country { get; set; }

        public AddressFieldDisplayModel Email { get; set; }

        public AddressFieldDisplayModel Fax { get; set; }

        public AddressFieldDisplayModel FirstName { get; set; }

        public AddressFieldDisplayModel LastName { get; set; }

        public AddressFieldDisplayModel Phone { get; set; }

        public AddressFieldDisplayModel PostalCode { get; set; }

        public AddressFieldDisplayModel State { get; set; }
    }
}
