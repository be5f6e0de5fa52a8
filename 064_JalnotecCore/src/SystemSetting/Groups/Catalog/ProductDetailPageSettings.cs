/*
 * Settings group for the product detail page. Two flags decide whether attributes and documents
 * appear in tabs, and two enum settings place each of those tabs before or after the specification
 * tabs. Each sort-order field depends on its flag being "true", and its choices are listed from
 * the TabSortOrder enum.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Product Detail Page", Description = "", SortOrder = 4)]
    public class ProductDetailPageSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Carries the same SpireWebsiteSpecific Hide marker as DisplayDocumentsInTabs.
        /// </summary>
        [SettingsField(DisplayName = "Display Attributes in Tabs", Description = "If yes, all attributes will display in a tab on the product detail page similar to those for product specifications. If no, they will display below the product availability and pricing.", IsGlobal = false, SortOrder = 0)]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.Hide)]
        public virtual bool DisplayAttributesInTabs
        {
            get { return this.GetValue(false, "DisplayAttributesInTabs"); }
        }

        /// <summary>
        /// The literals differ between the two tab settings: DisplayFirst here and DisplayLast for
        /// documents. When both settings hold the same value, the description puts attributes
        /// before documents.
        /// </summary>
        [SettingsField(DisplayName = "Attributes Tab Sort Order", Description = "Determines if attributes tab displays before or after any specifications tabs. Note - if Document Tab Sort Order and Attribute Tab Sort Order share the same value, the Attributes tab will display before the Documents tab.", IsGlobal = false, SortOrder = 1)]
        [SettingsFieldDependency(typeof(ProductDetailPageSettings), "DisplayAttributesInTabs", "true", isEnabled: true)]
        [PossibleValuesForEnum(typeof(TabSortOrder))]
        public virtual TabSortOrder AttributesTabSortOrder
        {
            get { return this.GetValue(TabSortOrder.DisplayFirst, "AttributesTabSortOrder"); }
        }

        [SettingsField(DisplayName = "Display Documents in Tabs", Description = "If yes, documents will display within a tab on the product detail page similar to those for product specifications. If no, they will display below the product availability and pricing.", IsGlobal = false, SortOrder = 2)]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.Hide)]
        public virtual bool DisplayDocumentsInTabs
        {
            get { return this.GetValue(false, "DisplayDocumentsInTabs"); }
        }

        [SettingsField(DisplayName = "Documents Tab Sort Order", Description = "Determines if documents tab displays before or after any specifications tabs. Note - if Document Tab Sort Order and Attribute Tab Sort Order share the same value, the Attributes tab will display before the Documents tab.", IsGlobal = false, SortOrder = 3)]
        [SettingsFieldDependency(typeof(ProductDetailPageSettings), "DisplayDocumentsInTabs", "true", isEnabled: true)]
        [PossibleValuesForEnum(typeof(TabSortOrder))]
        public virtual TabSortOrder DocumentsTabSortOrder
        {
            get { return this.GetValue(TabSortOrder.DisplayLast, "DocumentsTabSortOrder"); }
        }
    }
}
