/*
 * Declares the order approval details page, an AuthenticatedContentPage that is creatable content
 * and whose default CSS class is ma-order-approval-details.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.OrderApproval.Content
{
    public class OrderApprovalDetailPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-order-approval-details";
            }
        }
    }
}
