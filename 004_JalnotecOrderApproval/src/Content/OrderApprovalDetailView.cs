/*
 * Declares a content widget whose only listed allowed parent is OrderApprovalDetailPage.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.OrderApproval.Content
{
    [AllowedParents(new [] { typeof(OrderApprovalDetailPage) })]
    public class OrderApprovalDetailView : ContentWidget
    {
    }
}
