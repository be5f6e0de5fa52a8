/*
 * Lists where top sellers are drawn from. Tooltips on two members give their help text and right
 * alignment, which RadioBoxContentFieldAttribute reads.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.WebFramework.Content.Attributes;

    public enum DisplayTopSellersFromType
    {
        AllCategories,
        [Jalnotec.WebFramework.Content.Attributes.Tooltip("Categories excluded from all dynamic recommendations display as unchecked and disabled. This is configured in the admin console.", Jalnotec.WebFramework.Content.Attributes.TooltipAttribute.HorizontalAlignment.Right)]
        SelectCategories,
        /// <summary>
        /// If the visitor has no segments, this falls back to all categories.
        /// </summary>
        [Jalnotec.WebFramework.Content.Attributes.Tooltip("Automatically show top sellers from categories associated with the visitor's segments - if the visitor does not belong to any segments then top sellers from all categories will be displayed.", Jalnotec.WebFramework.Content.Attributes.TooltipAttribute.HorizontalAlignment.Right)]
        CustomerSegments,
    }
}
