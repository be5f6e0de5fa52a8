/*
 * Defines the shipping settings group under the dependency name Shipping, matching its Name and
 * label, with a summary and an empty description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Shipping
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Shipping")]
    public class ShippingPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "Shipping";

        public override string Label => "Shipping";

        public override string ShortDescription => "Configure general and carrier-specific shipping settings.";

        public override string Description => string.Empty;
    }
}
