/*
 * Describes one dealer for API clients, including where it is and how far it lies from the search
 * point.
 */
namespace Jalnotec.Dealers.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A dealer as the API shows it, mapped by name from the DealerDto.
    /// </summary>
    public class DealerModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public Guid? CountryId { get; set; }

        public string Phone { get; set; }

        /// <summary>
        /// Coordinates are decimal here, while the collection's search centre is double.
        /// </summary>
        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        public string WebSiteUrl { get; set; }

        public string HtmlContent { get; set; }

        /// <summary>
        /// Distance is read in the unit named by DistanceUnitOfMeasure.
        /// </summary>
        public double Distance { get; set; }

        public string DistanceUnitOfMeasure { get; set; }
    }
}
