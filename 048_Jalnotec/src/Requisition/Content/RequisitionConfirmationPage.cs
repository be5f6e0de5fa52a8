/*
 * Creatable content page type for requisition confirmation; adds no members.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Requisition.Content
{
    public class RequisitionConfirmationPage : AuthenticatedContentPage, ICreatableContent
    {
    }
}
