/*
 * Groups the Azure Storage connection values (account key and name, container, endpoint protocol,
 * public host) under SystemSettings at sort order 5. Every property is read-only. Each one gets
 * its value by calling GetAppSettingValueIfExist with the key named in its own
 * UseAppSettingValueIfExist attribute plus a fallback default. The key string therefore appears
 * twice per property, and both copies must change together.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.StorageProviders.Azure
{
    /// <summary>
    /// Shown only when the storage provider setting's Name is "Azure"; each field below requires
    /// the BRARETIA_System role to view or edit.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Storage Provider", Description = "", SortOrder = 5)]
    [SettingsFieldDependency(typeof(StorageProviderSettings), "Name", "Azure", true)]
    public class AzureStorageProviderSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Account Key is the only field whose attribute sets HideValueIfAppSettingExist, so it
        /// alone is marked to be hidden when the app setting supplies it.
        /// </summary>
        [SettingsField(DisplayName = "Account Key", Description = "The Account Key for Azure Storage.")]
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderAccountKey", HideValueIfAppSettingExist = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string AccountKey
        {
            get { return this.GetAppSettingValueIfExist("AzureStorageProviderAccountKey", string.Empty); }
        }

        [SettingsField(DisplayName = "Account Name", Description = "The Account Name for Azure Storage.")]
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderAccountName")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string AccountName
        {
            get { return this.GetAppSettingValueIfExist("AzureStorageProviderAccountName", string.Empty); }
        }

        [SettingsField(DisplayName = "Container Name", Description = "The Container Name within Azure that identifies where the user files will be stored.")]
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderContainerName")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string ContainerName
        {
            // Unlike the credential fields, the container name has a non-empty fallback,
            // "UserFiles", so a blank configuration still names a container.
            get { return this.GetAppSettingValueIfExist("AzureStorageProviderContainerName", "UserFiles"); }
        }

        [SettingsField(DisplayName = "Default End Points Protocol", Description = "The Default End Points Protocol for Azure Storage.")]
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderDefaultEndPointsProtocol")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string DefaultEndPointsProtocol
        {
            // The fallback "https" is the protocol used when nothing is configured.
            get { return this.GetAppSettingValueIfExist("AzureStorageProviderDefaultEndPointsProtocol", "https"); }
        }

        [SettingsField(DisplayName = "Public Host Name", Description = "An optional override for the Azure Storage Container public host name.  Do NOT include https://")]
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderPublicHostName")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string PublicHostName
        {
            get { return this.GetAppSettingValueIfExist("AzureStorageProviderPublicHostName", string.Empty); }
        }
    }
}
