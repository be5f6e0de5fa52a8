/*
 * Defines the order management settings group, registered by the same name it reports, with a
 * summary covering cart, checkout, taxes and payments, and no long description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("OrderManagement")]
    public class OrderManagementPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "OrderManagement";

        public override string Label => "Order Management";

        public override string ShortDescription => "Configure settings related to cart, checkout, taxes, order workflows, order history, and payment options.";

        public override string Description => string.Empty;
    }
}
