/*
 * Order confirmation recipients: user, bill-to, ship-to, pairs or all three; values are implicit,
 * so reordering renumbers them.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    public enum OrderConfirmationEmails
    {
        UserEmail,
        BillToEmail,
        ShipToEmail,
        UserAndBillToEmails,
        UserAndShipToEmails,
        [Description("User, Bill To and Ship To Emails")]
        UserBillToAndShipToEmails,
        BillToAndShipToEmails
    }
}
