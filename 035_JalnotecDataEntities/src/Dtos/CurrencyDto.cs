/*
 * Transfers a currency together with its per-website links and its rates. The entity constructor
 * turns each child entity into its own DTO through WebsiteCurrencyDto and CurrencyRateDto and
 * stores the results as lists. The parameterless path keeps the empty HashSets from the property
 * initializers, so neither collection starts out null.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Data.Entities.Dtos
{
    public class CurrencyDto : BaseEntityDto, ICurrency
    {
        public CurrencyDto() { }
        public CurrencyDto(Currency currency)
        {
            Id = currency.Id;
            CurrencyCode = currency.CurrencyCode;
            Description = currency.Description;
            CurrencySymbol = currency.CurrencySymbol;
            IsDefault = currency.IsDefault;
            WebsiteCurrencies = currency.WebsiteCurrencies.Select(o => new WebsiteCurrencyDto(o)).ToList();
            // Rates keep the entity's order; no sorting by EffectiveDate happens here.
            CurrencyRates = currency.CurrencyRates.Select(o => new CurrencyRateDto(o)).ToList();
        }

        public string CurrencyCode { get; set; }

        public string Description { get; set; }

        public string CurrencySymbol { get; set; }

        public bool IsDefault { get; set; }

        public ICollection<WebsiteCurrencyDto> WebsiteCurrencies { get; set; } = new HashSet<WebsiteCurrencyDto>();

        public ICollection<CurrencyRateDto> CurrencyRates { get; set; } = new HashSet<CurrencyRateDto>();
    }
}
