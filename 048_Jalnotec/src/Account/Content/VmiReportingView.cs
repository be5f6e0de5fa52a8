/*
 * Empty widget that AllowedParents limits to VmiReportingPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(VmiReportingPage))]
    public class VmiReportingView : ContentWidget
    {
    }
}
