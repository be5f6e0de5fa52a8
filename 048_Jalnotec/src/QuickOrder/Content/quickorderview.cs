/*
 * An empty content widget that may only be placed on a quick order page.
 */
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.ContentLibrary.Widgets;

namespace Jalnotec.QuickOrder.Content
{
    [AllowedParentsAttribute(typeof(QuickOrderPage))]
    public class QuickOrderView : ContentWidget
    {
    }
}
