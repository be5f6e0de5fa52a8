/*
 * Defines the site configurations settings group; the dependency name matches Name, the label adds
 * a space, and the description stays empty beside a short summary.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("SiteConfigurations")]
    public class SiteConfigurationsPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "SiteConfigurations";

        public override string Label => "Site Configurations";

        public override string ShortDescription => "Configure settings related to website functionality and administration.";

        public override string Description => string.Empty;
    }
}
