/*
 * Cancel logic choices for credit card orders; values are explicit, with zero meaning None.
 */
namespace Jalnotec.Admin.SystemSettings
{
    public enum CreditCardOrderCancelLogicType
    {
        None = 0,
        Cancel = 1,
        Refund = 2,
    }

}
