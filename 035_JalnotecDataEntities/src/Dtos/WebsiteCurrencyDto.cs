/*
 * A website-currency link DTO that implements IWebsiteCurrency and is built empty or copied from a
 * WebsiteCurrency entity.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class WebsiteCurrencyDto : BaseEntityDto, IWebsiteCurrency
    {
        public WebsiteCurrencyDto()
        {
        }

        /// <summary>
        /// Copies the ids and flags only; the related website and currency records are not turned
        /// into DTOs.
        /// </summary>
        public WebsiteCurrencyDto(WebsiteCurrency websiteCurrency)
        {
            Id = websiteCurrency.Id;
            WebsiteId = websiteCurrency.WebsiteId;
            CurrencyId = websiteCurrency.CurrencyId;
            IsDefault = websiteCurrency.IsDefault;
            IsLive = websiteCurrency.IsLive;
        }

        public System.Guid WebsiteId { get; set; }

        public System.Guid CurrencyId { get; set; }

        public bool IsDefault { get; set; }

        public bool IsLive { get; set; }
    }
}
