namespace Jalnotec.Search.GoogleCloudRetailSearch.Settings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    /// <summary>
    /// Admin settings group for Google Cloud Retail Search indexing. It is shown only when the
    /// general search indexer name is "Google Retail Search" or "Commerce Search v3". Each property
    /// reads its stored value through GetValue, passing a default and the setting key.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Google Cloud Retail Search", SortOrder = 0)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchIndexerName), "Google Retail Search|Commerce Search v3")]
    public class GoogleCloudRetailSearchSystemSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to 100 records per request and is capped at 100. This setting and
        /// ConcurrentRequests can be edited only by the two listed roles, and both take effect only
        /// after a reindex.
        /// </summary>
        [SettingsField(DisplayName = "Batch Size for GoogleRetailSearch Indexing", Description = "The number of records to send to GoogleRetailSearch in each request during indexing. Reindexing is required for changes to this setting to take effect.", MaxValue = 100)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchIndexerName))]
        public virtual int BatchSize
        {
            get { return this.GetValue(100, "BatchSize"); }
        }

        [SettingsField(DisplayName = "Concurrent Requests for GoogleRetailSearch Indexing", Description = "The number of concurrent requests to make to GoogleRetailSearch during indexing. Reindexing is required for changes to this setting to take effect.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchIndexerName))]
        public virtual int ConcurrentRequests
        {
            // The default of 1 sends one indexing request at a time.
            get { return this.GetValue(1, "ConcurrentRequests"); }
        }

        /// <summary>
        /// Unlike the two indexing settings, this toggle has no role restriction or per-field
        /// dependency, and it defaults to On.
        /// </summary>
        [SettingsField(DisplayName = "Update Searchable Attributes", Description = "If On, Queryable Product fields, attributes and custom properties from Field Boosting are updated as Searchable in Retail Search Attribute Controls.")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool UpdateSearchableAttributes
        {
            get { return this.GetValue(true, "UpdateSearchableAttributes"); }
        }
    }
}
