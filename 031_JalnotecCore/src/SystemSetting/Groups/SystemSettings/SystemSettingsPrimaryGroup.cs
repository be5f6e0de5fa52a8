/*
 * Defines the system settings group for storage, performance, security and troubleshooting,
 * registered under its Name, with a spaced label and an empty long description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("SystemSettings")]
    public class SystemSettingsPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "SystemSettings";

        public override string Label => "System Settings";

        public override string ShortDescription => "Configure settings related to website storage, performance, security and troubleshooting.";

        public override string Description => string.Empty;
    }
}
