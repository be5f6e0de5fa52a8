/*
 * Lists search field match modes with explicit int values 0 to 21. A stored or serialized number
 * keeps its meaning even if members are reordered.
 */
namespace Jalnotec.Core.Plugins.Search.Enums
{
    public enum FieldMatch : int
    {
        All = 0,

        Prefix = 1,

        EscapedMatch = 2,

        Keyword = 3,

        Exact = 4,

        Phrase = 5,

        Like = 6,

        Matches = 7,

        StartsWith = 8,

        Contains = 9,

        ContainsTerm = 10,

        ExactMatch = 11,

        ExactValue = 12,

        Fuzzy = 13,

        Match = 14,

        MatchWord = 15,

        AllWords = 16,

        DoesNotMatch = 17,

        Date = 18,

        Partial = 19,

        Standard = 20,

        Normal = 21,
    }
}
