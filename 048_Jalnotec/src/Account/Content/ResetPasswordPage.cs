/*
 * Password-reset page type whose title always reads as empty, with "ma-settings" as its default
 * CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class ResetPasswordPage : ContentPage, ICreatableContent
    {
        /// <summary>
        /// The getter always returns an empty string and the setter discards its value, so any
        /// title assigned to this page is never shown or kept.
        /// </summary>
        public override string Title
        {
            get => string.Empty;
            set { }
        }

        protected override string DefaultCssClass => "ma-settings";
    }
}
