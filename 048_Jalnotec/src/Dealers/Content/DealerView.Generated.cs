/*
 * A content widget that may be placed only on a DealerPage. DealerPageCreator adds one to that
 * page's "Content" zone.
 */
namespace Jalnotec.Dealers.Content
{
    using Jalnotec.Data.Entities;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Interfaces.Dependency;

    [AllowedParents(typeof(DealerPage))]
    public class DealerView : ContentWidget
    {
    }
}
