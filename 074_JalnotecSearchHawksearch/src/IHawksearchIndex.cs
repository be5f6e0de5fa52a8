/*
 * Supplies the Hawksearch client through one read-only property.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Hawksearch
{
    public interface IHawksearchIndex : IDependency
    {
        IHawksearchClient Client { get; }
    }
}
