/*
 * Hawksearch marker for the shared content mapper contract, adding no members.
 */
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.Hawksearch
{
    public interface IHawksearchContentMapper : ISearchContentMapper
    {

    }
}
