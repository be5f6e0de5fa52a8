/*
 * Content page for the user list, built by UserListPageCreator, whose default CSS class is
 * ma-user-administration.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;

    [CreatesItem(typeof(UserListPageCreator))]
    public class UserListPage : UserAdministrationContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-user-administration";
            }
        }
    }
}
