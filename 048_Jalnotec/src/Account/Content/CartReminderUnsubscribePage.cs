/*
 * Defines the page a user sees when leaving cart reminder emails. Besides its CSS class, it
 * carries the website name, logo URL and user email as per-request values rather than stored
 * content fields, so they must be filled on each request before the page is rendered.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class CartReminderUnsubscribePage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get { return "ma-cart-reminder-unsubscribe"; }
        }

        public string WebsiteName
        {
            get { return GetPerRequestValue<string>("WebsiteName"); }
            set { SetPerRequestValue("WebsiteName", value); }
        }

        public string WebsiteLogoUrl
        {
            get { return GetPerRequestValue<string>("WebsiteLogoUrl"); }
            set { SetPerRequestValue("WebsiteLogoUrl", value); }
        }

        public string UserEmail
        {
            get { return GetPerRequestValue<string>("UserEmail"); }
            set { SetPerRequestValue("UserEmail", value); }
        }
    }
}
