/*
 * Hawksearch marker for the shared product mapper contract, adding no members.
 */
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes.Product;

namespace Jalnotec.Search.Hawksearch
{
    public interface IHawksearchProductMapper : ISearchProductMapper
    {
    }
}
