/*
 * Shared search client that also exposes the aggregate retail client.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.GoogleCloudRetailSearch
{
    public interface IGoogleCloudRetailSharedSearchClient : ISearchClient, IDependency
    {
        Client.IGoogleCloudRetailSearchClient Client { get; }
    }
}
