/*
 * Maps a currency row to the Currency table, with code, description and symbol text that default
 * to empty, an IsDefault flag, and collections of its rates and website links.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("Currency")]
    public class Currency : EntityBase, ICurrency
    {
        public virtual bool IsDefault { get; set; }

        [Required(AllowEmptyStrings = true), StringLength(50), NaturalKeyField]
        public virtual string CurrencyCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(255)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CurrencySymbol { get; set; } = string.Empty;

        /// <summary>
        /// Both collections start as empty HashSets, so a new Currency never exposes a null
        /// collection and items can be added straight away.
        /// </summary>
        public virtual ICollection<CurrencyRate> CurrencyRates { get; set; } = new HashSet<CurrencyRate>();

        public virtual ICollection<WebsiteCurrency> WebsiteCurrencies { get; set; } = new HashSet<WebsiteCurrency>();
    }
}
