/*
 * Defines the creatable account creation page, based on ContentPage rather than
 * AuthenticatedContentPage, with the create-account CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class CreateAccountPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get { return "create-account"; }
        }
    }
}
