/*
 * Join row linking one website to one dealer, with WebsiteId then DealerId as its natural key and
 * navigation properties to both entities.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSiteDealer")]
    public class WebsiteDealer : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid DealerId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Dealer Dealer { get; set; }
    }
}
