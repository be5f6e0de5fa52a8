/*
 * A website-language link DTO that implements IWebsiteLanguage and is built empty or copied from a
 * WebsiteLanguage entity.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class WebsiteLanguageDto : BaseEntityDto, IWebsiteLanguage
    {
        public WebsiteLanguageDto()
        {
        }

        /// <summary>
        /// Copies the ids and flags only; the related website and language records are not turned
        /// into DTOs.
        /// </summary>
        public WebsiteLanguageDto(WebsiteLanguage websiteLanguage)
        {
            Id = websiteLanguage.Id;
            WebsiteId = websiteLanguage.WebsiteId;
            LanguageId = websiteLanguage.LanguageId;
            IsDefault = websiteLanguage.IsDefault;
            IsLive = websiteLanguage.IsLive;
        }

        public System.Guid WebsiteId { get; set; }

        public System.Guid LanguageId { get; set; }

        public bool IsDefault { get; set; }

        public bool IsLive { get; set; }
    }
}
