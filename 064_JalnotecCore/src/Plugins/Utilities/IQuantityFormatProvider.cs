/*
 * Declares a pluggable formatter that renders a decimal quantity as display text.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IQuantityFormatProvider : IDependency, IExtension
    {
        string GetString(decimal value);
    }
}
