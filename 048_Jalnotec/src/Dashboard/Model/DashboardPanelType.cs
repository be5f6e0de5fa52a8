/*
 * Names for the kinds of dashboard panel, stored in DashboardPanelDto.PanelType and matched
 * case-insensitively against a user's saved DashboardPanelPosition rows.
 */
namespace Jalnotec.Dashboard.Model
{
    public class DashboardPanelType
    {
        public const string OrderApprovals = "OrderApprovals";

        public const string Requisitions = "Requisitions";

        public const string Orders = "Orders";

        public const string Invoices = "Invoices";

        public const string BudgetReview = "BudgetReview";

        public const string RequestForQuote = "RequestForQuote";
    }
}
