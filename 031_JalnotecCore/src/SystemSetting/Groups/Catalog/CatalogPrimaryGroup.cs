/*
 * Defines the catalog settings group, whose Name, dependency name and label are all Catalog, with
 * a product-focused summary and no long description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Catalog")]
    public class CatalogPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "Catalog";

        public override string Label => "Catalog";

        public override string ShortDescription => "Configure settings related to products, including display, restrictions and pricing.";

        public override string Description => string.Empty;
    }
}
