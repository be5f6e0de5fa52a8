/*
 * Reads the Google Retail Search connection settings from application settings once, when each
 * instance is built, and uses defaults for missing keys. ProjectId is the value IndexManyAsync
 * sends as the project for product uploads.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Settings
{
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;

    public class NorsaViaSearchSettings : IDependency        
    {
        private const string ProjectIdSettingName = "GoogleRetailSearchProjectId";
        private const string CatalogSettingsName = "GoogleRetailSearechCatalogId";
        private const string LocationSettingName = "GoogleRetailSearchLocation";
        private const string BranchSettingsName = "GoogleRetailSearchBranch";
        private const string DefaultProjectId = "YOUR_GOOGLE_CLOUD_PROJECT_ID";
        private const string DefaultCatalogId = "default_catalog";
        private const string DefaultBranch = "default_branch";
        private const string DefaultLocation = "global";
        private const string CommerceSearchUrlName = "COMMERCE_SEARCH_V3_API_URL";
        private const string GoogleCredentialPathName = "GoogleCredentialPath";
        private const string GoogleCredentialName = "GoogleCredentials";

        /// <summary>
        /// The ?? fallback applies only when the provider returns null; a key set to an empty
        /// string keeps the empty value.
        /// </summary>
        public string ProjectId { get; } = AppSettingProvider.Current[ProjectIdSettingName] ?? DefaultProjectId;

        public string CatalogId { get; } = AppSettingProvider.Current[CatalogSettingsName] ?? DefaultCatalogId;

        public string Location { get; } = AppSettingProvider.Current[LocationSettingName] ?? DefaultLocation;

        /// <summary>
        /// Branch, the service URL and the two credential values have setters and can be changed
        /// after construction, while project, catalog and location are fixed. The URL and both
        /// credential values default to empty strings.
        /// </summary>
        public string Branch { get; set; } = AppSettingProvider.Current[BranchSettingsName] ?? DefaultBranch;

        public string CommerceSearchUrl { get; set; } = AppSettingProvider.Current[CommerceSearchUrlName] ?? string.Empty;

        public string GoogleCredentialPath { get; set; } = AppSettingProvider.Current[GoogleCredentialPathName] ?? string.Empty;

        public string GoogleCredentials { get; set; } = AppSettingProvider.Current[GoogleCredentialName] ?? string.Empty;
    }
}
