/*
 * Holds a dealer's name, address, coordinates, distance, web link and content link. It is a
 * standalone class with its own Id rather than a BaseEntityDto subclass, and it is filled only
 * through setters. Most members are virtual, so a subclass can override them. Properties starts as
 * an empty dictionary, so extra values can be added without a null check.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System;
using System.Collections.Generic;

namespace Jalnotec.Data.Entities.Dtos
{
    public class DealerDto : IPropertiesDictionary
    {
        /// <summary>
        /// Double, while CustomerDto.Distance is decimal. The unit is held separately in
        /// DistanceUnitOfMeasure.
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

        public virtual Guid? ContentManagerId { get; set; }

        public virtual string HtmlContent { get; set; }

        /// <summary>
        /// Not virtual, unlike the members around it.
        /// </summary>
        public string DistanceUnitOfMeasure { get; set; }

        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        public virtual long RowNumber { get; set; }
    }
}
