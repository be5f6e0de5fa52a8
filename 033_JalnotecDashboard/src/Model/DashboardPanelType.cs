/*
 * String keys for dashboard panel kinds. Each constant's value equals its own name, and the
 * literal PanelType strings set in SetUpDashboardPanelCollection use these same values.
 */
namespace Jalnotec.Dashboard.Model
{
    public class DashboardPanelType
    {
        public const string OrderApprovals = nameof(OrderApprovals);

        public const string Requisitions = nameof(Requisitions);

        public const string Orders = nameof(Orders);

        public const string Invoices = nameof(Invoices);

        public const string BudgetReview = nameof(BudgetReview);

        public const string RequestForQuote = nameof(RequestForQuote);
    }
}
