/*
 * Widget for the user list, allowed only on UserListPage, that holds the editable no-users message
 * and exposes the user activation status names as strings.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(UserListPage))]
    public class UserListView : ContentWidget
    {
        [RichTextContentField(SortOrder = 0, IsRequired = true)]
        public virtual string NoUsersFoundMessage
        {
            get
            {
                // The bold HTML text is passed as the default for when nothing is stored under
                // this key.
                return this.GetValue<string>("NoUsersFoundMessage", "<b>No Users were found.</b>");
            }

            set
            {
                this.SetValue("NoUsersFoundMessage", value);
            }
        }

        /// <summary>
        /// Enum ToString gives the member name, so these three properties return Activated,
        /// EmailNotSent and EmailSent.
        /// </summary>
        public string ActivatedUserActivationStatus
        {
            get
            {
                return UserActivationStatus.Activated.ToString();
            }
        }

        public string EmailNotSentUserActivationStatus
        {
            get
            {
                return UserActivationStatus.EmailNotSent.ToString();
            }
        }

        public string EmailSentUserActivationStatus
        {
            get
            {
                return UserActivationStatus.EmailSent.ToString();
            }
        }
    }
}
