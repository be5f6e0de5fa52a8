/*
 * Two condition operators, And (0, the default) and Or (1).
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum RuleClauseConditionOperator
    {
        And = 0,
        Or = 1
    }
}
