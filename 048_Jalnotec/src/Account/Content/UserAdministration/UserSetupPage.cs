/*
 * Content page for user setup, built by UserSetupPageCreator, with ma-user-setup as its default
 * CSS class.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;

    [CreatesItem(typeof(UserSetupPageCreator))]
    public class UserSetupPage : UserAdministrationContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-user-setup";
            }
        }
    }
}
