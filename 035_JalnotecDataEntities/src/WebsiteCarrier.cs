/*
 * Join row linking one website to one carrier, with WebsiteId then CarrierId as its natural key
 * and navigation properties to both entities.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSiteCarrier")]
    public class WebsiteCarrier : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CarrierId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Carrier Carrier { get; set; }
    }
}
