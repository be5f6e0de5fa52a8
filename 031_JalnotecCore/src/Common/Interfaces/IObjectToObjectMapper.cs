/*
 * Declares a singleton-lifetime mapper that either builds a new target from a source object or
 * fills an existing target.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Common.Interfaces
{
    public interface IObjectToObjectMapper : ISingletonLifetime
    {
        TTo Map<TFrom, TTo>(TFrom source) where TFrom : class;

        TTo Map<TFrom, TTo>(TFrom source, TTo destination) where TFrom : class;
    }
}
