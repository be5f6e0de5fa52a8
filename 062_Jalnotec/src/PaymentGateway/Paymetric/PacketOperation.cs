/*
 * Lists Paymetric packet operation codes, each with an explicit integer value.
 */
namespace Jalnotec.PaymentGateway.Paymetric
{
    /// <summary>
    /// Values are not in declaration order (VoidOperation, 10, follows 25), so moving members
    /// changes nothing but editing a number does.
    /// </summary>
    public enum PacketOperation
    {
        Authorization = 1,
        ManualAuthorization = 12, // 0x0000000C
        SaleOperation = 16, // 0x00000010
        VerbalSaleOperation = 20, // 0x00000014
        InstantDebit = 24, // 0x00000018
        AuthorizationUpdate = 25, // 0x00000019
        VoidOperation = 10, // 0x0000000A
        CaptureTransaction = 17, // 0x00000011
        ScheduleBatch = 18, // 0x00000012
        BalanceInquiry = 19, // 0x00000013
        GetTransaction = 4,
        GetTransactionBySalesDoc = 21, // 0x00000015
    }
}
