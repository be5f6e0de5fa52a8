/*
 * Carries one dealer to API callers: address, contact details, coordinates, rendered HTML content
 * and a string property map, plus Distance and DistanceUnitOfMeasure, which only some code paths
 * fill.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Dealers.Services.Dtos
{
    public class DealerDto : IPropertiesDictionary
    {
        /// <summary>
        /// Filled from the search query's computed distance; the single-dealer lookup by id leaves
        /// it at 0.
        /// </summary>
        public virtual double Distance { get; set; }

        public virtual Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string City { get; set; }
        public virtual string State { get; set; }
        public virtual string PostalCode { get; set; }
        public virtual Guid? CountryId { get; set; }
        public virtual string Phone { get; set; }
        public virtual decimal Latitude { get; set; }
        public virtual decimal Longitude { get; set; }
        public virtual string WebSiteUrl { get; set; }
        public virtual string HtmlContent { get; set; }

        public string DistanceUnitOfMeasure { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so a new instance never has a null Properties.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}
