/*
 * Builds a shared view path, so "Cart" gives "~/SystemResources/Views/Shared/Cart.cshtml".
 */
namespace Jalnotec.WebFramework
{
    public static class ViewPaths
    {
        public static string Shared(string viewName)
        {
            return $"~/SystemResources/Views/Shared/{viewName}.cshtml";
        }
    }
}
