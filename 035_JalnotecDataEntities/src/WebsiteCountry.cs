/*
 * Join row linking one website to one country, with WebsiteId then CountryId as its natural key
 * and navigation properties to both entities.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSiteCountry")]
    public class WebsiteCountry : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CountryId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Country Country { get; set; }
    }
}
