/*
 * A navigation filter that returns the base class's not-found result whenever
 * EnableProgressiveWebApplication is false in the progressive web application settings. When the
 * setting is true it returns null, so the filter adds no status code or redirect of its own.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class ProgressiveWebApplicationIsEnabledNavigationFilter : BaseNavigationFilter
    {
	    private readonly ProgressiveWebApplicationSettings progressiveWebApplicationSettings;

		public ProgressiveWebApplicationIsEnabledNavigationFilter(ProgressiveWebApplicationSettings progressiveWebApplicationSettings)
		{
		    this.progressiveWebApplicationSettings = progressiveWebApplicationSettings;
		}

		public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
		{
			if (!this.progressiveWebApplicationSettings.EnableProgressiveWebApplication)
			{
				return NotFoundResult();
			}

            return null;
		}
	}
}
