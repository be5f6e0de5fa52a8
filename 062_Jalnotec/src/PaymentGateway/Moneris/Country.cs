/*
 * Declares CA and US; an unset Country value is CA.
 */
namespace Jalnotec.PaymentGateway.Moneris
{
    public enum Country
    {
        CA,
        US
    }
}
