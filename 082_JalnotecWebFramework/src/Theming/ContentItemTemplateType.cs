/*
 * Template kinds with explicit values 0 to 5, so each name keeps its number even if the members
 * are reordered.
 */
namespace Jalnotec.WebFramework.Theming
{
    using Data.Entities;

    public enum ContentItemTemplateType
    {
        Page = 0,
        Widget = 1,
        Layout = 2,
        LayoutSection = 3,
        NavigationMenu = 4,
        SeoPage = 5
    }
}
