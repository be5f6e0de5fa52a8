/*
 * Transfers a language with its codes, display settings and per-website links. The entity
 * constructor copies the scalar fields and converts each entry of the entity's WebsiteLanguages
 * into a WebsiteLanguageDto. The parameterless path keeps the empty HashSet from the initializer,
 * so WebsiteLanguages is not null by default.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Data.Entities.Dtos
{
    public class LanguageDto : BaseEntityDto, ILanguage
    {
        public LanguageDto() { }
        public LanguageDto(Language language)
        {
            Id = language.Id;
            LanguageCode = language.LanguageCode;
            CultureCode = language.CultureCode;
            Description = language.Description;
            ImageFilePath = language.ImageFilePath;
            IsDefault = language.IsDefault;
            HasDeviceSpecificContent = language.HasDeviceSpecificContent;
            HasPersonaSpecificContent = language.HasPersonaSpecificContent;
            // Copied as one string; the DTO does not split it into separate languages.
            AlternateLanguages = language.AlternateLanguages;
            CurrencyPositioning = language.CurrencyPositioning;
            WebsiteLanguages = language.WebsiteLanguages.Select(o => new WebsiteLanguageDto(o)).ToList();
        }

        public ICollection<WebsiteLanguageDto> WebsiteLanguages { get; set; } = new HashSet<WebsiteLanguageDto>();

        public string LanguageCode { get; set; }

        public string CultureCode { get; set; }

        public string Description { get; set; }

        public string ImageFilePath { get; set; }

        public bool IsDefault { get; set; }

        public bool HasDeviceSpecificContent { get; set; }

        public bool HasPersonaSpecificContent { get; set; }

        public string AlternateLanguages { get; set; }

        /// <summary>
        /// A plain string copied from the entity; nothing here checks its value.
        /// </summary>
        public string CurrencyPositioning { get; set; }
    }
}
