/*
 * Holds the Google Cloud Retail Search connection values, each read from
 * AppSettingProvider.Current when an instance is created, with a built-in default used when a
 * setting is absent.
 */
using Jalnotec.Common.Providers;
namespace Jalnotec.Search.GoogleCloudRetailSearch.Settings;

public class GoogleCloudRetailSearchSettings
{
    private const string ProjectIdSettingName = "GoogleRetailSearchProjectId";

    private const string CatalogSettingsName = "GoogleRetailSearechCatalogId";

    private const string LocationSettingName = "GoogleRetailSearchLocation";

    private const string BranchSettingsName = "GoogleRetailSearchBranch";

    private const string DefaultProjectId = "your-project-id";

    private const string DefaultCatalogId = "default_catalog";

    private const string DefaultBranch = "0";

    private const string DefaultLocation = "global";

    private const string CommerceSearchUrlName = "COMMERCE_SEARCH_API_URL";

    private const string GoogleCredentialPathName = "GoogleCredentialPath";

    private const string GoogleCredentialName = "GoogleCredentials";

    /// <summary>
    /// The ?? fallback applies only when the lookup returns null, so a setting that is present but
    /// empty stays empty; ProjectId, CatalogId and Location cannot change after construction.
    /// </summary>
    public  string ProjectId { get; } =   AppSettingProvider.Current[ProjectIdSettingName] ?? DefaultProjectId;

    public  string CatalogId { get; } =   AppSettingProvider.Current[CatalogSettingsName] ?? DefaultCatalogId;

    public  string Location { get; } =  AppSettingProvider.Current[LocationSettingName] ?? DefaultLocation;

    /// <summary>
    /// Branch and the properties below can be overwritten after construction, replacing the value
    /// read from settings.
    /// </summary>
    public  string Branch { get; set; } =  AppSettingProvider.Current[BranchSettingsName] ?? DefaultBranch;

    /// <summary>
    /// A missing URL or credential setting becomes an empty string, never null.
    /// </summary>
    public string CommerceSearchUrl { get; set; } = AppSettingProvider.Current[CommerceSearchUrlName] ?? string.Empty;

    public string GoogleCredentialPath { get; set; } = AppSettingProvider.Current[GoogleCredentialPathName] ?? string.Empty;

    public string GoogleCredentials { get; set; } = AppSettingProvider.Current[GoogleCredentialName] ?? string.Empty;
}
