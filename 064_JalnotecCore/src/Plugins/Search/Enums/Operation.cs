/*
 * Lists And and Or; the upper-case names are aliases with equal values.
 */
namespace Jalnotec.Core.Plugins.Search.Enums
{
    public enum Operation
    {
        And,

        Or,

        AND = And,

        OR = Or,
    }
}
