/*
 * Produces Guid values and carries the ISingletonLifetime marker.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IGuidGenerator : ISingletonLifetime
    {
        Guid GenerateGuid();
    }
}
