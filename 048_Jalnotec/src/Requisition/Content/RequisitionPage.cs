/*
 * Creatable content page type for requisitions; its only change is the default CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Requisition.Content
{
    public class RequisitionPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-requisition-approval";
    }
}
