/*
 * Field-less widget that may only be placed on UserSetupShipToPage.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(UserSetupShipToPage))]
    public class UserSetupShipToView : ContentWidget
    {
    }
}
