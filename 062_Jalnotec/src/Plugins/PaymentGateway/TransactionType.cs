/*
 * Names five card transaction kinds, from authorization through credit.
 */
namespace Jalnotec.Plugins.PaymentGateway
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
