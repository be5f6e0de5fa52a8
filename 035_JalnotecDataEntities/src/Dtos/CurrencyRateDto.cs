/*
 * Carries one conversion rate of a currency and the moment it takes effect. The entity constructor
 * copies the four values one to one.
 */
using System;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class CurrencyRateDto : BaseEntityDto, ICurrencyRate
    {
        public CurrencyRateDto() { }
        public CurrencyRateDto(CurrencyRate currencyRate)
        {
            Id = currencyRate.Id;
            CurrencyId = currencyRate.CurrencyId;
            EffectiveDate = currencyRate.EffectiveDate;
            ConversionRate = currencyRate.ConversionRate;
        }

        public Guid CurrencyId { get; set; }

        public DateTimeOffset EffectiveDate { get; set; }

        /// <summary>
        /// Copied as a decimal with no rounding.
        /// </summary>
        public decimal ConversionRate { get; set; }
    }
}
