/*
 * Sign-in page type that can never be made subject to the sign-in requirement, with "sign-in" as
 * its default CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class SignInPage : ContentPage, ICreatableContent
    {
        /// <summary>
        /// The getter always returns true and the setter ignores its value, so neither the creator
        /// nor an editor can clear this flag.
        /// </summary>
        public override bool ExcludeFromSignInRequired
        {
            get => true;
            set { }
        }

        protected override string DefaultCssClass => "sign-in";
    }
}
