/*
 * Budget enforcement scopes, with None as zero, the default enum value.
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum BudgetEnforcementLevel
    {
        None = 0,
        ShipTo = 1,
        Customer = 2,
        User = 3
    }
}
