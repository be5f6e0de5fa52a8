/*
 * A navigation filter that returns a result with DisplayLink false only when the navigation type
 * is Sitemap. For every other type it returns null, and it never sets a status code.
 */
using Jalnotec.Core.Spire;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class ExcludeFromNavigationNavigationFilter : BaseNavigationFilter
    {
        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (parameter.Type == NavigationFilterType.Sitemap)
            {
                return new NavigationFilterResult
                       {
                           DisplayLink = false
                       };
            }

            return null;
        }
    }
}
