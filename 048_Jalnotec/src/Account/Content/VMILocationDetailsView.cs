/*
 * Empty content widget that AllowedParents restricts to VMILocationDetailsPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(VMILocationDetailsPage))]
    public class VMILocationDetailsView : ContentWidget
    {
    }
}
