/*
 * Defines the authenticated, creatable page for choosing a customer, styled with both the sign-in
 * and change-cust-ship-to CSS classes.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class ChangeCustomerPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get { return "sign-in change-cust-ship-to"; }
        }
    }
}
