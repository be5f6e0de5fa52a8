/*
 * Declares the password change view, allowed only under ChangeAccountPasswordPage, with one
 * editable success message that falls back to built-in English text when no value is stored.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(ChangeAccountPasswordPage))]
    public class ChangeAccountPasswordView : ContentWidget
    {
        [TextContentField(SortOrder = 20)]
        public virtual string PasswordChangedMessage
        {
            get { return GetValue("PasswordChangedMessage", "Your password was changed successfully.", FieldType.Contextual); }
            set { SetValue("PasswordChangedMessage", value, FieldType.Contextual); }
        }
    }
}
