/*
 * Declares the order approval list page, an AuthenticatedContentPage that is creatable content
 * with default CSS class ma-order-approval.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.OrderApproval.Content
{
    public class OrderApprovalListPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-order-approval";
            }
        }
    }
}
