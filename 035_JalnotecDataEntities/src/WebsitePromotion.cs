/*
 * Join row linking one website to one promotion, with WebsiteId then PromotionId as its natural
 * key and navigation properties to both entities.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSitePromotion")]
    public class WebsitePromotion : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid PromotionId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Promotion Promotion { get; set; }
    }
}
