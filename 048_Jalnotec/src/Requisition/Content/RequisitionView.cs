/*
 * Content widget type that may be placed only on a requisition page.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Requisition.Content
{
    [AllowedParents(new[] { typeof(RequisitionPage) })]
    public class RequisitionView : ContentWidget
    {
    }
}
