/*
 * Sign-in content widget with two editable rich-text fields and a read-only error value taken from
 * the request. Each field is stored under a key equal to its property name and falls back to its
 * HTML default when unset.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(SignInPage))]
    public class SignInView : ContentWidget
    {
        [RichTextContentField]
        public virtual string CreateAccountContent
        {
            get => this.GetValue("CreateAccountContent", "<div>Don't have an account yet? Create one now.</div>");
            set => this.SetValue("CreateAccountContent", value);
        }

        [RichTextContentField]
        public virtual string ChangePasswordInstructions
        {
            get => this.GetValue("ChangePasswordInstructions", "<div>A password change is required for your account before you may continue.</div>");
            set => this.SetValue("ChangePasswordInstructions", value);
        }

        /// <summary>
        /// This value is not stored on the widget; it is read again from the current request's
        /// "externalError" query value on every access.
        /// </summary>
        public string ExternalError => this.GetExternalError();

        private string GetExternalError()
        {
            // The HTTP context is used without a null check here.
            return HttpContextProvider.Current.HttpContext.GetQueryStringValue("externalError");
        }
    }
}
