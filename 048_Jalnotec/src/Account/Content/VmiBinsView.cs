/*
 * Empty widget that AllowedParents limits to VmiBinsPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(VmiBinsPage))]
    public class VmiBinsView : ContentWidget
    {
    }
}
