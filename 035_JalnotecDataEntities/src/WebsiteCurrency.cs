/*
 * Links a website to a currency under the natural key WebsiteId then CurrencyId, and adds two
 * flags for that pairing: IsLive and IsDefault.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    [Table("WebSiteCurrency")]
    public class WebsiteCurrency : EntityBase, IWebsiteCurrency
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CurrencyId { get; set; }

        /// <summary>
        /// The flags belong to the pairing, so one currency can be live on one website and not on
        /// another.
        /// </summary>
        public virtual bool IsLive { get; set; }

        public virtual bool IsDefault { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual Website Website { get; set; }
    }
}
