/*
 * None is listed first, so it equals 0 and is the enum's default value.
 */
namespace Jalnotec.Cart.Services.Results
{
    public enum TaxFailureReason
    {
        None,
        InvalidAddress,
    }
}
