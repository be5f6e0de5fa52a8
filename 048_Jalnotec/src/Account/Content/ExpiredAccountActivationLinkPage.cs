/*
 * Creatable content page type for expired account activation links, with "expired-link" as its
 * default CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class ExpiredAccountActivationLinkPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "expired-link";
    }
}
