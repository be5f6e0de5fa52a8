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
        DoesNotContain = 10,
        // The names that the criteria types and the dynamic category, wish list and badge rules
        // engines offer and compare a clause's stored operator with.
        EqualTo = 11,
        NotEqualTo = 12,
        ContainedIn = 13,
        Between = 14,
        InList = 15,
        IsWithin = 16,
        LessThanOrEqualTo = 17,
        GreaterThanOrEqualTo = 18,
        AnyOf = 19,
        NotAnyOf = 20,
        OrderIncludesShippingClassification = 21,
        OrderDoesNotIncludeShippingClassification = 22,
        Equal = 23,
        NotEqual = 24,
        In = 25,
        Like = 26,
        BeginsWith = 27,
        EndsWith = 28,
        StartsWith = 29,
        LessThanEquals = 30,
        GreaterThanEquals = 31,
        LessThanOrEquals = 32,
        GreaterThanOrEquals = 33
    }
}
