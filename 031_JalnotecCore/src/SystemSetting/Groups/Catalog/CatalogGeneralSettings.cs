/*
 * Defines the general catalog settings group: fallback product image paths for three sizes, how
 * deep the header category menu goes, and the result count that decides whether price sorting is
 * offered. Each property returns GetValue called with a literal of its own type. The attributes
 * carry the label, help text, ordering and input limits for each field. The class declares no
 * fields, so it holds no state of its own.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = CatalogSettingsGroup.Name,
        // The label to display for this group
        Label = "General", Description = "", SortOrder = 0)]
    public class CatalogGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The three image fields share one folder, /UserFiles/Images/Products, and differ only in
        /// the LG_, MD_ and SM_ file prefix. All three use the ImagePicker control type and keep
        /// SortOrder 0 to 2, from large to small.
        /// </summary>
        [SettingsField(
            // The label to display for this field
            DisplayName = "Large Default Product Image",
            Description = "The image to be used when a large image is not found.",
            // The sort order compared to the other settings in the group
            SortOrder = 0, ControlType = SystemSettingControlType.ImagePicker)]
        public virtual string NotFoundLargeImagePath => GetValue("/UserFiles/Images/Products/LG_NotFound.jpg");

        [SettingsField(
            DisplayName = "Medium Default Product Image",
            Description = "The image to be used when a medium image is not found.",
            SortOrder = 1, ControlType = SystemSettingControlType.ImagePicker)]
        public virtual string NotFoundMediumImagePath => GetValue("/UserFiles/Images/Products/MD_NotFound.jpg");

        [SettingsField(
            DisplayName = "Small Default Product Image",
            Description = "The image to be used when a small image is not found.",
            SortOrder = 2, ControlType = SystemSettingControlType.ImagePicker)]
        public virtual string NotFoundSmallImagePath => GetValue("/UserFiles/Images/Products/SM_NotFound.jpg");

        /// <summary>
        /// The literal 2 falls inside the allowed MinValue..MaxValue range of 1..3. This is the
        /// only field in the group that sets IsGlobal, and it sets it to false.
        /// </summary>
        [SettingsField(
            DisplayName = "Category Menu Depth",
            Description = "The depth of sub-categories that can be accessed within the header menu. Maximum value is 3 - if there are categories with more than 2 sub categories deep these will not be accessible from the header menu.",
            IsGlobal = false,
            SortOrder = 3, MinValue = 1, MaxValue = 3)]
        public virtual int CategoryMenuDepth => GetValue(2);

        /// <summary>
        /// Going by the description and the literal 100, a search that returns 99 products offers
        /// price sorting and one that returns 150 does not. No MinValue is set, so zero or negative
        /// counts are not blocked here.
        /// </summary>
        [SettingsField(
            DisplayName = "Price Sort Maximum",
            Description = "If less than this number of products are returned in search results, users will be able to sort by price. If more than this number are returned price sorting will not be presented in the product list sort dropdown.",
            SortOrder = 4)]
        public virtual int PriceSortMaximum => GetValue(100);
    }
}
