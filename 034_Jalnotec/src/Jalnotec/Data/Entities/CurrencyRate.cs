/*
 * Stores one conversion rate for a currency from a given effective date, keyed naturally by
 * CurrencyId first and EffectiveDate second.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    [System.ComponentModel.DataAnnotations.Schema.Table("CurrencyRate")]
    public class CurrencyRate : EntityBase, ICurrencyRate
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CurrencyId { get; set; }

        /// <summary>
        /// An unset rate is 0, not null.
        /// </summary>
        public virtual decimal ConversionRate { get; set; }

        /// <summary>
        /// Defaults to the time the instance was created.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual DateTimeOffset EffectiveDate { get; set; } = DateTimeProvider.Current.Now;

        public virtual Currency Currency { get; set; }
    }
}
