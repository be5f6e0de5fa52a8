/*
 * Maps one dated conversion rate for a currency to the CurrencyRate table; the NaturalKeyField
 * orders put CurrencyId first and EffectiveDate second.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("CurrencyRate")]
    public class CurrencyRate : EntityBase, ICurrencyRate
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CurrencyId { get; set; }

        public virtual decimal ConversionRate { get; set; }

        public virtual Currency Currency { get; set; }

        /// <summary>
        /// Set from the provider's current time at construction, not at save.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual DateTimeOffset EffectiveDate { get; set; } = DateTimeProvider.Current.Now;
    }
}
