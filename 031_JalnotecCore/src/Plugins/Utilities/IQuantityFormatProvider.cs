/*
 * Formats a decimal quantity as display text.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IQuantityFormatProvider : IDependency
    {
        string GetString(decimal value);
    }
}
