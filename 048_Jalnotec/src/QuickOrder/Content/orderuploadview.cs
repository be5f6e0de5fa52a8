/*
 * An empty content widget that may only be placed on an order upload page.
 */
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.ContentLibrary.Widgets;

namespace Jalnotec.QuickOrder.Content
{
    [AllowedParentsAttribute(typeof(OrderUploadPage))]
    public class OrderUploadView : ContentWidget
    {
    }
}
