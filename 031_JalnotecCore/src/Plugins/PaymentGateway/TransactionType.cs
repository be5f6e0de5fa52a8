/*
 * Enumerates payment transaction kinds; with no explicit values, Authorization is 0 and Credit is
 * 4.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public enum TransactionType
    {
        Authorization,
        Capture,
        Sale,
        Void,
        Credit
    }
}
