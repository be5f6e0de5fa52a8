/*
 * Formats a decimal amount as text for the given currency.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface ICurrencyFormatProvider : IDependency
    {
        string GetString(decimal amount, ICurrency currency);
    }
}
