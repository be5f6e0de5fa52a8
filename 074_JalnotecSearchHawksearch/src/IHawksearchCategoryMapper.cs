/*
 * Hawksearch-specific marker for the shared category mapper contract, adding no members.
 */
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes.Category;

namespace Jalnotec.Search.Hawksearch
{
    public interface IHawksearchCategoryMapper : ISearchCategoryMapper
    {

    }
}
