/*
 * Saved-payments page type that derives from AuthenticatedContentPage, with "ma-saved-payments" as
 * its default CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class MySavedPaymentsPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-saved-payments";
    }
}
