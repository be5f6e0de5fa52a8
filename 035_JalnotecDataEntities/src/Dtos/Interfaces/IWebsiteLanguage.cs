/*
 * A link record that joins a website to a language, with default and live flags for each pairing.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IWebsiteLanguage : IEntityDto
    {
        System.Guid WebsiteId { get; set; }

        System.Guid LanguageId { get; set; }

        bool IsDefault { get; set; }

        bool IsLive { get; set; }
    }
}
