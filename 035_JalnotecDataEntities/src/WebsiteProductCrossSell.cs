/*
 * Join row listing a product as a cross-sell for a website, keyed naturally by WebsiteId then
 * ProductId, with navigation properties to both.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WebSiteProductCrossSell")]
    public class WebsiteProductCrossSell : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Product Product { get; set; }
    }
}
