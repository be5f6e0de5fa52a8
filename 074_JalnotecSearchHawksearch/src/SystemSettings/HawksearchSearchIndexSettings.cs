/*
 * Declares the settings group for the search service: the endpoint URLs, credentials, and indexing
 * throughput and ngram options. Each property reads its stored value through GetValue and falls
 * back to the default passed in when nothing is stored. The dependency attribute ties the whole
 * group to the general search setting SearchIndexerName having the value "Hawksearch", the same
 * value that selects the event repository. Most fields carry an authorization attribute listing
 * two allowed roles, so only those roles are meant to edit connection and throughput values.
 */
namespace Jalnotec.Search.Hawksearch.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    /// <summary>
    /// SortOrder 8 places this group among the other groups under the "Search" primary group.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Hawksearch Index", SortOrder = 8)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchIndexerName),
        "Hawksearch", true)]
    public class HawksearchSearchIndexSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The API, indexing and search URLs are three separate settings, each with its own
        /// default, so one environment can be changed without the others.
        /// </summary>
        [SettingsField(DisplayName = "Hawksearch API Url", Description = "Enter the target environment URL for Hawksearch API calls.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string HawksearchApiUrl
        {
            get
            {
                return this.GetValue("https://api.hawksearch.info");
            }
        }

        [SettingsField(DisplayName = "Hawksearch Indexing Url", Description = "Enter the target environment URL for Hawksearch Indexing calls.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string HawksearchIndexingUrl
        {
            get
            {
                return this.GetValue("https://indexing.hawksearch.com");
            }
        }

        [SettingsField(DisplayName = "Hawksearch Search Url", Description = "Enter the target environment URL for Hawksearch Search calls.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string HawksearchSearchUrl
        {
            get { return this.GetValue("https://searchapi.hawksearch.com"); }
        }

        /// <summary>
        /// The client ID and API key start empty and must be entered before calls to the service
        /// can be authorized.
        /// </summary>
        [SettingsField(DisplayName = "Hawksearch Client ID", Description = "Enter the Hawksearch client ID.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string HawksearchClientId
        {
            get { return this.GetValue(string.Empty); }
        }

        [SettingsField(DisplayName = "Hawksearch API Key", Description = "Enter the Hawksearch API Key.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string HawksearchApiKey
        {
            get { return this.GetValue(string.Empty); }
        }

        /// <summary>
        /// The attribute sets MaxValue to 125 and the default is also 125, so the default is
        /// already the largest batch the field accepts.
        /// </summary>
        [SettingsField(DisplayName = "Batch Size for Hawksearch Indexing", Description = "The number of records to send to Hawksearch in each request during indexing. Reindexing is required for changes to this setting to take effect.", MaxValue = 125)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int BatchSize
        {
            get
            {
                return this.GetValue(125);
            }
        }

        /// <summary>
        /// Defaults to 1, meaning indexing requests are sent one at a time unless this is raised.
        /// </summary>
        [SettingsField(DisplayName = "Concurrent Requests for Hawksearch Indexing", Description = "The number of concurrent requests to make to Hawksearch during indexing. Reindexing is required for changes to this setting to take effect.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int ConcurrentRequests
        {
            get
            {
                return this.GetValue(1);
            }
        }

        /// <summary>
        /// Unlike the other fields, this one has no authorization attribute, and it defaults to
        /// false, so ngram indexing stays off unless someone enables it.
        /// </summary>
        [SettingsField(DisplayName = "Enable Ngram", Description = "If yes, product number and manufacturer item values will be be indexed using ngram indexing. This will index segments of the values to return relevant results for partial matches. For example, if your product numbers are formatted like ABC12345 and your customers normally search for only the numeric segments, 12345 will be indexed and a search for it will return a match for the product. Values will be indexed both with special characters included and with them stripped out.")]
        public virtual bool EnableNgram
        {
            get
            {
                return this.GetValue(false);
            }
        }

    }
}
