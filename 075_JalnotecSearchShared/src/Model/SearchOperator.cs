/*
 * The And and Or operators taken by the fuller multi-match query builder.
 */
namespace Jalnotec.Search.Shared.Model
{
    public enum SearchOperator
    {
        And,
        Or
    }
}
