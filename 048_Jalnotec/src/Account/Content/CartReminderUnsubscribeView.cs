/*
 * Declares the unsubscribe view widget, allowed only under CartReminderUnsubscribePage, with
 * editable confirmation text.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(CartReminderUnsubscribePage))]
    public class CartReminderUnsubscribeView : ContentWidget
    {
        [TextContentField]
        public virtual string UnsubscribeMessage
        {
            get { return GetValue("UnsubscribeMessage", "You have been unsubscribed.", FieldType.Contextual); }
            set { SetValue("UnsubscribeMessage", value, FieldType.Contextual); }
        }

        [TextContentField]
        public virtual string UnsubscribeDescription
        {
            // The default text holds two format placeholders, {0} and {1}; an edited value must
            // keep both for the values substituted when the view is rendered.
            get { return GetValue("UnsubscribeDescription", "{0} cart reminder emails will no longer be sent to {1}.", FieldType.Contextual); }
            set { SetValue("UnsubscribeDescription", value, FieldType.Contextual); }
        }
    }
}
