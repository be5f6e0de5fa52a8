/*
 * Five text query types taken by the fuller multi-match query builder.
 */
namespace Jalnotec.Search.Shared.Model
{
    public enum SearchTextQueryType
    {
        BestFields,
        MostFields,
        CrossFields,
        Phrase,
        PhrasePrefix
    }
}
