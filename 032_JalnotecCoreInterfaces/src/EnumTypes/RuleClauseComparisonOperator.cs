namespace Jalnotec.Core.Interfaces.EnumTypes
{
    using System.ComponentModel;

    /// <summary>
    /// Numbers are explicit, so new operators should take new values rather than reuse or reorder
    /// existing ones.
    /// </summary>
    public enum RuleClauseComparisonOperator
    {
        Equals = 0,
        NotEquals = 1,
        LessThan = 2,
        /// <summary>
        /// The Description text supplies a readable label where the member name alone would run
        /// words together.
        /// </summary>
        [Description("Less Than Or Equal To")]
        LessThanOrEqual = 3,
        GreaterThan = 4,
        [Description("Greater Than Or Equal To")]
        GreaterThanOrEqual = 5,
        Matches = 6,
        Range = 7,
        List = 8,
        Contains = 9,
        DoesNotContain = 10
    }
}
