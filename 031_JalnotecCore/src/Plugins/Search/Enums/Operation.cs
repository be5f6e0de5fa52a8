/*
 * Enumerates the two boolean operators, And and Or, for search clauses.
 */
namespace Jalnotec.Core.Plugins.Search.Enums
{
    public enum Operation
    {
        And,
        Or
    }
}
