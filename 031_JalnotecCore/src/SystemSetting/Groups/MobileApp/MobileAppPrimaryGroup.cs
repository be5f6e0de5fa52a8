/*
 * Defines the mobile app settings group; its label spaces out the Name used for registration, and
 * its long description is left empty.
 */
namespace Jalnotec.Core.SystemSetting.Groups.MobileApp
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("MobileApp")]
    public class MobileAppPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "MobileApp";

        public override string Label => "Mobile App";

        public override string ShortDescription => "Configure settings specific to the mobile application.";

        public override string Description => string.Empty;
    }
}
