/*
 * Widget allowed under MyAccountPage that exposes three fixed dashboard panel type keys:
 * "OrderApprovals", "RequestForQuote" and "Requisitions".
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedParents(typeof(MyAccountPage))]
    public class MyAccountView : ContentWidget
    {
        public string OrderApprovalsDashboardPanelType => "OrderApprovals";

        public string RequestForQuoteDashboardPanelType => "RequestForQuote";

        public string RequisitionsDashboardPanelType => "Requisitions";
    }
}
