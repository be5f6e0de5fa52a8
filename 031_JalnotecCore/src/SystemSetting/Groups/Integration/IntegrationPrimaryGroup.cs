/*
 * Defines the integration settings group, registered under the same dependency name as its Name,
 * with a summary about third-party systems and an empty description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Integration")]
    public class IntegrationPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "Integration";

        public override string Label => "Integration";

        public override string ShortDescription => "Configure settings related to integration with 3rd party systems.";

        public override string Description => string.Empty;
    }
}
