/*
 * Defines the address shape shared by the bill-to and ship-to API models, which both derive from
 * it. It carries customer identity fields, four address lines, nested State and Country models,
 * and contact data. ContactFullName is kept but marked obsolete in favour of Attention.
 */
using System;
using System.Web.Http.Routing;
using Jalnotec.Core.WebApi;
using Jalnotec.Websites.WebApi.V1.ApiModels;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class BaseAddressModel : BaseModel
    {
        /// <summary>
        /// Id is a string, not a Guid, and GetShipToMapper sets it to an empty string when a
        /// ship-to has no id.
        /// </summary>
        public string Id { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerSequence { get; set; }

        public string CustomerName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        [Obsolete("Use Attention instead.")]
        public string ContactFullName { get; set; }

        public string CompanyName { get; set; }

        public string Attention { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        public string City { get; set; }

        public string PostalCode { get; set; }

        /// <summary>
        /// In GetShipToMapper, State and Country are set by the state and country mappers after the
        /// general object mapping.
        /// </summary>
        public StateModel State { get; set; }

        public CountryModel Country { get; set; }

        public string Phone { get; set; }

        public string FullAddress { get; set; }
        
        public string Email { get; set; }

        public string Fax { get; set; }

        public bool IsVmiLocation { get; set; }
    }
}
