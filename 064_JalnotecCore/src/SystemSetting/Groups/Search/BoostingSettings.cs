/*
 * Declares the Boosting group of search settings: a product boost toggle, a purchase-history boost
 * toggle, and the lookback, threshold, multiplier and filter fields that depend on that toggle.
 * The class-level dependency ties the whole group to SearchGeneralSettings.SearchProviderName
 * holding the same literal as SearchGeneralSettings.CommerceSearchV3Constant. It uses false as the
 * last argument, which is the form SearchGeneralSettings uses on its fields tied to that single
 * provider value. Each getter passes a default and its own nameof name to GetValue.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Search
{
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Boosting", Description = "", SortOrder = 1)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", "Commerce Search v3", false)]
    public class BoostingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The PreviousNames entry matches the obsolete SearchGeneralSettings.EnableProductBoost,
        /// whose NewNames entry points back here as Boosting_EnableProductBoost; both properties
        /// default to true.
        /// </summary>
        [SettingsField(DisplayName = "Product Boosting", Description = "If On, specific products can be boosted to display higher or lower in search results. If No, product boosting values are ignored.", IsGlobal = false, PreviousNames = new[] { "SearchGeneral_EnableProductBoost" })]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableProductBoost
        {
            get
            {
                return this.GetValue(true, nameof(this.EnableProductBoost));
            }
        }

        /// <summary>
        /// Every field below depends on this toggle being "true", and it defaults to false, so at
        /// the defaults their prerequisite is unmet.
        /// </summary>
        [SettingsField(DisplayName = "Enable Boosting by Purchase History", Description = "If Yes, products that have been purchased within a defined lookback period are boosted in search results.")]
        public virtual bool EnableBoostingByPurchaseHistory
        {
            get
            {
                return this.GetValue(false, nameof(this.EnableBoostingByPurchaseHistory));
            }
        }

        /// <summary>
        /// Defaults to 6 months; per the field descriptions, this window and
        /// FrequentlyPurchasedThreshold together decide which of the two boost amounts below
        /// applies to a purchased product.
        /// </summary>
        [SettingsFieldDependency(typeof(BoostingSettings), "EnableBoostingByPurchaseHistory", "true", true)]
        [SettingsField(DisplayName = "Lookback Months for Purchase History Boosting", Description = "Customer purchases within this number of months are used to identify products to boost based on purchase history. Increasing this value increases the time it takes to rebuild the search index.")]
        public virtual int LookbackMonthsForPurchaseHistoryBoosting
        {
            get
            {
                return this.GetValue(6, nameof(this.LookbackMonthsForPurchaseHistoryBoosting));
            }
        }

        /// <summary>
        /// Defaults to 3; per the descriptions, a customer's purchase count for a product inside
        /// the lookback window is compared with this number to pick the frequent or the less
        /// frequent multiplier.
        /// </summary>
        [SettingsFieldDependency(typeof(BoostingSettings), "EnableBoostingByPurchaseHistory", "true", true)]
        [SettingsField(DisplayName = "Frequently Purchased Threshold", Description = "The number of times a customer must have purchased a product within the defined lookback months to consider it \"Frequently Purchased\" for boosting.")]
        public virtual int FrequentlyPurchasedThreshold
        {
            get
            {
                return this.GetValue(3, nameof(this.FrequentlyPurchasedThreshold));
            }
        }

        /// <summary>
        /// Both boost amounts accept 0.01 to 100; at their defaults of 3 and 1.5, a frequently
        /// purchased product gets twice the multiplier of a less frequently purchased one.
        /// </summary>
        [SettingsFieldDependency(typeof(BoostingSettings), "EnableBoostingByPurchaseHistory", "true", true)]
        [SettingsField(DisplayName = "Boost Amount for Frequently Purchased Products", Description = "The multiplier applied to search result scoring for products that have been purchased more than the frequently purchased threshold. This value is included with the values for matches for all indexed fields and other boosting options to determine the Elasticsearch score and search rankings.", IsGlobal = false, MinDoubleValue = 0.01, MaxValue = 100)]
        public virtual decimal BoostAmountForFrequentlyPurchasedProducts
        {
            get
            {
                return this.GetValue(3M, nameof(this.BoostAmountForFrequentlyPurchasedProducts));
            }
        }

        [SettingsFieldDependency(typeof(BoostingSettings), "EnableBoostingByPurchaseHistory", "true", true)]
        [SettingsField(DisplayName = "Boost Amount for Less Frequently Purchased Products", Description = "The multiplier applied to search result scoring for products purchased recently, but not enough to be considered frequently purchased. This value will be included along with the values for all matches for other indexed fields and other boosting options to determine the Elasticsearch score and search rankings.", IsGlobal = false, MinDoubleValue = 0.01, MaxValue = 100)]
        public virtual decimal BoostAmountForLessFrequentlyPurchasedProducts
        {
            get
            {
                return this.GetValue(1.5M, nameof(this.BoostAmountForLessFrequentlyPurchasedProducts));
            }
        }

        /// <summary>
        /// Although it filters rather than boosts, this field shares the purchase-history
        /// dependency, and unlike that toggle it defaults to true.
        /// </summary>
        [SettingsFieldDependency(typeof(BoostingSettings), "EnableBoostingByPurchaseHistory", "true", true)]
        [SettingsField(DisplayName = "Allow Filtering for Previously Purchased Products", Description = "If Yes, users can filter search results or category product lists to only see products that they have previously purchased, based on data available in the order history table.", IsGlobal = false)]
        public virtual bool AllowFilteringForPreviouslyPurchasedProducts
        {
            get
            {
                return this.GetValue(true, nameof(this.AllowFilteringForPreviouslyPurchasedProducts));
            }
        }
    }
}
