/*
 * Declares a pluggable formatter that turns a decimal amount into display text for a given
 * currency.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface ICurrencyFormatProvider : IDependency, IExtension
    {
        string GetString(decimal amount, ICurrency currency);
    }
}
