/*
 * Left or right placement values, with explicit numbers 0 and 1 so each member's number stays
 * fixed.
 */
namespace Jalnotec.Data.Entities
{
    public enum CurrencyPositioningType
    {
        Left = 0,
        Right = 1,
    }
}
