/*
 * Declares the change customer view, allowed only under ChangeCustomerPage, with one editable
 * message that points users to Account Settings for later changes to their defaults; the built-in
 * English text applies until a value is stored.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(ChangeCustomerPage))]
    public class ChangeCustomerView : ContentWidget
    {
        [TextContentField(SortOrder = 20)]
        public virtual string DefaultCustomerChangedMessage
        {
            get { return GetValue("DefaultCustomerChangedMessage", "If you would like to change your defaults in the future, please visit your Account Settings page.", FieldType.Contextual); }
            set { SetValue("DefaultCustomerChangedMessage", value, FieldType.Contextual); }
        }
    }
}
