/*
 * Content page for assigning or editing ship-tos, built by UserSetupShipToPageCreator, with
 * ma-assign-edit-shipto as its default CSS class.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;

    [CreatesItem(typeof(UserSetupShipToPageCreator))]
    public class UserSetupShipToPage : UserAdministrationContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-assign-edit-shipto";
            }
        }
    }
}
