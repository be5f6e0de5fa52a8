/*
 * Content widget for the Reset Password page that holds two sets of editable texts: one for
 * account activation and one for password reset. Each set has a header, instructions and a success
 * message. Each property reads and writes its value under a string key equal to its own name and
 * falls back to the given default text when no value is set. The headers are plain-text fields,
 * while the instructions and messages are rich-text fields whose defaults are HTML.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(ResetPasswordPage))]
    public class ResetPasswordView : ContentWidget
    {
        /// <summary>
        /// The properties are virtual, so a derived widget can override any getter or setter.
        /// </summary>
        [TextContentField]
        public virtual string AccountActivationHeader
        {
            get => this.GetValue("AccountActivationHeader", "Account Activation");
            set => this.SetValue("AccountActivationHeader", value);
        }

        [RichTextContentField]
        public virtual string AccountActivationInstructions
        {
            get => this.GetValue("AccountActivationInstructions", "<div>Enter a new password to activate your account.</div>");
            set => this.SetValue("AccountActivationInstructions", value);
        }

        [RichTextContentField]
        public virtual string AccountActivationSuccessMessage
        {
            get => this.GetValue("AccountActivationSuccessMessage", "<div>Your account was activated. Please sign in with your username and new password.</div>");
            set => this.SetValue("AccountActivationSuccessMessage", value);
        }

        [TextContentField]
        public virtual string ResetPasswordHeader
        {
            get => this.GetValue("ResetPasswordHeader", "Reset Password");
            set => this.SetValue("ResetPasswordHeader", value);
        }

        [RichTextContentField]
        public virtual string ResetPasswordInstructions
        {
            get => this.GetValue("ResetPasswordInstructions", "<div>Enter your new password.</div>");
            set => this.SetValue("ResetPasswordInstructions", value);
        }

        [RichTextContentField]
        public virtual string ResetPasswordSuccessMessage
        {
            get => this.GetValue("ResetPasswordSuccessMessage", "<div>Your password was reset successfully. Please sign in with your username and new password.</div>");
            set => this.SetValue("ResetPasswordSuccessMessage", value);
        }
    }
}
