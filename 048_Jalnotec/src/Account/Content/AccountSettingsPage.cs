/*
 * Defines the account settings page, which requires authentication, can be created, and defaults
 * its CSS class to ma-settings.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class AccountSettingsPage : AuthenticatedContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get { return "ma-settings"; }
        }
    }
}
