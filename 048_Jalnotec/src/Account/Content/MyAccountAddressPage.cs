/*
 * Address-book page type. Unlike the expired-link pages, it derives from AuthenticatedContentPage;
 * its default CSS class is "ma-addresses".
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class MyAccountAddressPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-addresses";
    }
}
