/*
 * Describes one currency, mapped to the Currency table, with its code, description and symbol,
 * plus the dated conversion rates and website links that reference it.
 */
namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    [System.ComponentModel.DataAnnotations.Schema.Table("Currency")]
    public class Currency : EntityBase, ICurrency
    {
        public virtual bool IsDefault { get; set; }

        /// <summary>
        /// CurrencyCode is the natural-key field; empty is allowed but null is rejected by
        /// validation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string CurrencyCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CurrencySymbol { get; set; } = string.Empty;

        /// <summary>
        /// Both collections start as empty HashSets, so a new Currency never needs a null check
        /// before adding rates or websites.
        /// </summary>
        public virtual ICollection<CurrencyRate> CurrencyRates { get; set; } = new HashSet<CurrencyRate>();

        public virtual ICollection<WebsiteCurrency> WebsiteCurrencies { get; set; } = new HashSet<WebsiteCurrency>();
    }
}
