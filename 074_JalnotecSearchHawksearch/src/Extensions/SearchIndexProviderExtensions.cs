/*
 * Declares a static extension class in the Hawksearch extensions namespace, with no members.
 */
using Jalnotec.Search.Shared.Extensions;
using Jalnotec.Search.Shared.Client;

namespace Jalnotec.Search.Hawksearch.Extensions
{
    public static class SearchIndexProviderExtensions
    {
    }
}
