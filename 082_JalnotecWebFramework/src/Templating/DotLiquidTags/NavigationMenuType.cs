/*
 * Names two navigation menu types, Content and Catalog.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    public enum NavigationMenuType
    {
        Content,
        Catalog,
    }
}
