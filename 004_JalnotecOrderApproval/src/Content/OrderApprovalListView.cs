/*
 * Declares a content widget whose only listed allowed parent is OrderApprovalListPage.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.OrderApproval.Content
{
    [AllowedParents(new [] { typeof(OrderApprovalListPage) })]
    public class OrderApprovalListView : ContentWidget
    {
    }
}
