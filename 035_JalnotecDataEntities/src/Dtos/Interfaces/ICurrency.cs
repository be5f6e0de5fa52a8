/*
 * A contract for a currency entry: its code, description and symbol, and whether it is the
 * default.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface ICurrency : IEntityDto
    {
        string CurrencyCode { get; set; }

        string Description { get; set; }

        string CurrencySymbol { get; set; }

        bool IsDefault { get; set; }
    }
}
