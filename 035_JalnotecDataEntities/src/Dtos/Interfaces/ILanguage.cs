/*
 * A contract for a language entry: language and culture codes, description, default flag,
 * content-variation flags and alternate languages.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface ILanguage : IEntityDto
    {
        string LanguageCode { get; set; }

        string CultureCode { get; set; }

        string Description { get; set; }

        bool IsDefault { get; set; }

        bool HasDeviceSpecificContent { get; set; }

        bool HasPersonaSpecificContent { get; set; }

        string AlternateLanguages { get; set; }

        /// <summary>
        /// Typed as a plain string rather than as CurrencyPositioningType.
        /// </summary>
        string CurrencyPositioning { get; set; }
    }
}
