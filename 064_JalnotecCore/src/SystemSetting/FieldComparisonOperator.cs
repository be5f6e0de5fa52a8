/*
 * Lists four comparison operators; only the two inclusive ones carry Description attributes with
 * spelled-out labels.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting
{
    public enum FieldComparisonOperator
    {
        LessThan,

        [Description("Less Than Or Equal To")]
        LessThanOrEqual,

        GreaterThan,

        [Description("Greater Than Or Equal To")]
        GreaterThanOrEqual,
    }
}
