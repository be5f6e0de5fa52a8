/*
 * Declares the settings view widget, which is allowed only under AccountSettingsPage and has two
 * editable text fields for the success messages shown after a password or subscription change.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(AccountSettingsPage))]
    public class AccountSettingsView : ContentWidget
    {
        [TextContentField(SortOrder = 20)]
        public virtual string PasswordChangedMessage
        {
            // Returns the contextual value stored under this key, or the built-in English text
            // when none has been set; the key string equals the property name that the creator
            // passes by nameof.
            get { return GetValue("PasswordChangedMessage", "Your password was changed successfully.", FieldType.Contextual); }
            set { SetValue("PasswordChangedMessage", value, FieldType.Contextual); }
        }

        [TextContentField(SortOrder = 30)]
        public virtual string SubscriptionChangedMessage
        {
            get { return GetValue("SubscriptionChangedMessage", "Your subscription was changed successfully.", FieldType.Contextual); }
            set { SetValue("SubscriptionChangedMessage", value, FieldType.Contextual); }
        }
    }
}
