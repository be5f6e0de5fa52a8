/*
 * A link record that joins a website to a currency, with default and live flags for each pairing.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IWebsiteCurrency : IEntityDto
    {
        System.Guid WebsiteId { get; set; }

        System.Guid CurrencyId { get; set; }

        bool IsDefault { get; set; }

        bool IsLive { get; set; }
    }
}
