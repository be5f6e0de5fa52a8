/*
 * Combines a list of byte arrays into one value of type T; marked with singleton lifetime.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IChunkAssembler<out T> : ISingletonLifetime
    {
        T Assemble(IList<byte[]> value);
    }
}
