/*
 * Widget limited by AllowedParents to VmiUsersPage that carries one editable rich-text field for
 * the message shown when no users are found.
 */
namespace Jalnotec.Account.Content.VmiUsers
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(VmiUsersPage))]
    public class VmiUsersView : ContentWidget
    {
        /// <summary>
        /// Marked required with sort order 0; the getter and setter use the same key and the
        /// Contextual field type, so changing either one alone would break the round trip.
        /// </summary>
        [RichTextContentField(SortOrder = 0, IsRequired = true)]
        public virtual string NoUsersFoundMessage
        {
            // The second argument is the default that GetValue falls back to, here bold markup.
            get { return this.GetValue("NoUsersFoundMessage", "<b>No Users were found.</b>", FieldType.Contextual); }
            set { this.SetValue("NoUsersFoundMessage", value, FieldType.Contextual); }
        }
    }
}
