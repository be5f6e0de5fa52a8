/*
 * Hands out content keys, one per GetNextContentKey call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.WebFramework.Content.Services
{
    public interface IContentKeyProvider : IDependency
    {
        int GetNextContentKey();
    }
}
