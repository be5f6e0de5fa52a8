/*
 * Data holder pairing a translated URI string with an optional language id and a default flag; the
 * parameterless constructor leaves all three at their defaults.
 */
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class UriTranslationDto
    {
        public UriTranslationDto()
        {
        }

        public UriTranslationDto(string translation, Guid? languageId, bool isDefault = false)
        {
            this.Translation = translation;
            this.LanguageId = languageId;
            this.IsDefault = isDefault;
        }

        public string Translation { get; set; }

        public Guid? LanguageId { get; set; }

        public bool IsDefault { get; set; }
    }
}
