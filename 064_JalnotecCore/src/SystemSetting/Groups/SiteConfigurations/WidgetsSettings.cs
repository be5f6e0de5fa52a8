/*
 * Declares the Widgets settings group covering recently viewed products, dynamic recommendation
 * widgets and an advanced CMS feature switch. Fields form dependency chains: the recently viewed
 * fields depend on RecentlyViewedEnabled, and the lookback, match limit and randomization fields
 * depend on EnableDynamicRecommendations. The product pool depends on the randomization toggle,
 * which makes it two levels deep. Each getter passes its default straight to GetValue, and integer
 * bounds are declared as MinValue and MaxValue on the attribute.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    using System;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Widgets", Description = "", SortOrder = 15)]
    public class WidgetsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to false, so the three fields that depend on it start with their prerequisite
        /// unmet.
        /// </summary>
        [SettingsField(DisplayName = "Recently Viewed - Enabled", IsGlobal = false, Description = "If Yes, recently viewed products will be recorded and display in recently viewed product carousel widgets.")]
        public virtual bool RecentlyViewedEnabled
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// Marked obsolete without a message and paired with ShowObsoleteIfHasValue; it still
        /// depends on RecentlyViewedEnabled, and its getter supplies true.
        /// </summary>
        [Obsolete]
        [ShowObsoleteIfHasValue]
        [SettingsField(DisplayName = "Recently Viewed - Simplified", Description = "Hide pricing and add to cart information", IsGlobal = false)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "RecentlyViewedEnabled", "true", true)]
        public virtual bool RecentlyViewedSimplified
        {
            get
            {
                return this.GetValue(true);
            }
        }

        /// <summary>
        /// Accepts 1 to 20, default 8.
        /// </summary>
        [SettingsField(DisplayName = "Recently Viewed - Products to Display", Description = "The maximum number of products that will display in the recently viewed widget.", IsGlobal = false, SortOrder = 1, MinValue = 1, MaxValue = 20)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "RecentlyViewedEnabled", "true", true)]
        public virtual int RecentlyViewedMaxProducts
        {
            get
            {
                return this.GetValue(8);
            }
        }

        /// <summary>
        /// Only a lower bound of 1 is declared; the default is 30 days.
        /// </summary>
        [SettingsField(DisplayName = "Recently Viewed - Days to Retain Products", Description = "The number of days that previously viewed products will display in the recently viewed widget.", IsGlobal = false, SortOrder = 2, MinValue = 1)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "RecentlyViewedEnabled", "true", true)]
        public virtual int RecentlyViewedRetentionDays
        {
            get
            {
                return this.GetValue(30);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this field omits IsGlobal = false and sets
        /// AllowedWithoutPermissions. It defaults to true, so the four fields that depend on it
        /// start with their prerequisite met.
        /// </summary>
        [SettingsField(DisplayName = "Enable Dynamic Recommendations", Description = "If Yes, the Top Sellers and Customers Also Purchased widgets, which use data to display products dynamically, show within the CMS.", SortOrder = 3, AllowedWithoutPermissions = true)]
        public virtual bool EnableDynamicRecommendations
        {
            get
            {
                return this.GetValue(true);
            }
        }

        /// <summary>
        /// Both lookback fields accept 1 to 24 months and default to 12.
        /// </summary>
        [SettingsField(DisplayName = "Top Sellers Lookback Months", Description = "The number of months of order history data that are used to determine what products to include in the Top Sellers widget. If you have seasonal products you will need at least 12 months of data to ensure they are properly evaluated for inclusion in the widget. Maximum of 24 months.", IsGlobal = false, SortOrder = 4, MinValue = 1, MaxValue = 24)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "EnableDynamicRecommendations", "true", true)]
        public virtual int TopSellersLookbackMonths
        {
            get
            {
                return this.GetValue(12);
            }
        }

        [SettingsField(DisplayName = "Customers Also Purchased Lookback Months", Description = "The number of months of order history data that are used to determine what products to include in the Customers Also Purchased widget. Maximum of 24 months.", IsGlobal = false, SortOrder = 5, MinValue = 1, MaxValue = 24)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "EnableDynamicRecommendations", "true", true)]
        public virtual int CustomersAlsoPurchasedLookbackMonths
        {
            get
            {
                return this.GetValue(12);
            }
        }

        /// <summary>
        /// Accepts 10 to 1000, default 50; the description trades nightly maintenance time against
        /// the chance of finding related products.
        /// </summary>
        [SettingsField(DisplayName = "Customers Also Purchased Maximum Related Products", Description = "Limits the number of matches for each product tracked within the database. A lower value helps improve nightly maintenance performance. A higher value may improve the chance of finding related products compatible with a user's restrictions.", IsGlobal = false, SortOrder = 6, MinValue = 10, MaxValue = 1000)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "EnableDynamicRecommendations", "true", true)]
        public virtual int CustomersAlsoPurchasedMatchLimit
        {
            get
            {
                return this.GetValue(50);
            }
        }

        /// <summary>
        /// Depends on EnableDynamicRecommendations and is itself the prerequisite for the pool size
        /// below; both toggles default to true, so the whole chain is met at the defaults.
        /// </summary>
        [SettingsField(DisplayName = "Enable Randomized Top Sellers", Description = "If Yes, products will be selected randomly from a larger pool of top recommended products in Top Sellers product carousel widgets. If No, these widgets will always display the top products in the same order based on the algorithm for determining top recommended products.", IsGlobal = false, SortOrder = 7)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "EnableDynamicRecommendations", "true", true)]
        [ToggleValues(TrueLabel = "Yes", FalseLabel = "No")]
        public virtual bool EnableRandomizedDynamicProductRecommendations
        {
            get
            {
                return this.GetValue(true);
            }
        }

        /// <summary>
        /// Accepts 10 to 100. At the default of 40, per the description, the Top Sellers widget
        /// draws at random from the 40 most relevant candidates, and raising the value toward 100
        /// widens the pool at the cost of relevance.
        /// </summary>
        [SettingsField(DisplayName = "Product Pool for Top Sellers", Description = "This number of products will be used as the pool to randomly populate the Top Sellers widget. The products in this pool are the most relevant based on the dynamic recommendations algorithms. A higher number will result in a pool with less relevant but more randomized recommendations.", IsGlobal = false, SortOrder = 8, MinValue = 10, MaxValue = 100)]
        [SettingsFieldDependency(typeof(WidgetsSettings), "EnableRandomizedDynamicProductRecommendations", "true", true)]
        public virtual int ProductPoolForRandomizedDynamicProductRecommendations
        {
            get
            {
                return this.GetValue(40);
            }
        }
    
        /// <summary>
        /// Has no dependency and is unrelated to the other fields here; defaults to false.
        /// </summary>
        [SettingsField(DisplayName = "Advanced Spire CMS Features", Description = "When set to YES enables access to advanced Spire CMS features, like the Code Snippet Widget and CSS fields on widgets.", IsGlobal = false, SortOrder = 9)]
        public virtual bool AdvancedSpireCmsFeatures
        {
            get
            {
                return this.GetValue(false);
            }
        }
    }
}
