/*
 * Empty widget that AllowedParents limits to VMILocationsPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(VMILocationsPage))]
    public class VMILocationsView : ContentWidget
    {
    }
}
