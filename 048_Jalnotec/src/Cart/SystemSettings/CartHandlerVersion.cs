/*
 * Values start at 1, so a default 0 matches no named version.
 */
namespace Jalnotec.Cart.SystemSettings
{
    public enum CartHandlerVersion
    {
        V1 = 1,
        V2 = 2,
    }
}
