/*
 * A SearchQuery subtype that adds one string Value and nothing else.
 */
namespace Jalnotec.Search.Shared.Model.Query
{
    public class TermQuery : SearchQuery
    {
        public string Value { get; set; }
    }
}
