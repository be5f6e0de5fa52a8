/*
 * Empty widget that AllowedParents limits to VmiBinDetailsPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(VmiBinDetailsPage))]
    public class VmiBinDetailsView : ContentWidget
    {
    }
}
