/*
 * Declares the Azure Storage settings group under the same Storage Provider label and sort order
 * as the Amazon S3 group, with a dependency on StorageProviderSettings.Name having the value
 * "Azure". Each property reads through GetAppSettingValueIfExist with its app-setting name, a
 * fallback and its own property name. Each field's authorization attribute lists the single role
 * "--NoAccessAllowed--".
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.StorageProviders.Azure
{
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Storage Provider", Description = "", SortOrder = 5)]
    [SettingsFieldDependency(typeof(StorageProviderSettings), "Name", "Azure", true)]
    public class AzureStorageProviderSettings: BaseSettingsGroup
    {
        /// <summary>
        /// AccountKey is the only property here that sets HideValueIfAppSettingExist to true, in
        /// the same way as the Amazon secret key. Its fallback is empty.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderAccountKey", HideValueIfAppSettingExist = true)]
        [SettingsField(DisplayName = "Account Key", Description = "The Account Key for Azure Storage.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string AccountKey => this.GetAppSettingValueIfExist("AzureStorageProviderAccountKey", string.Empty, "AccountKey");

        /// <summary>
        /// The AppSettingName in the attribute and the first call argument must stay identical when
        /// either one is renamed.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderAccountName")]
        [SettingsField(DisplayName = "Account Name", Description = "The Account Name for Azure Storage.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string AccountName => this.GetAppSettingValueIfExist("AzureStorageProviderAccountName", string.Empty, "AccountName");

        /// <summary>
        /// The fallback "UserFiles" is capitalised, unlike the Amazon bucket's lowercase
        /// "userfiles".
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderContainerName")]
        [SettingsField(DisplayName = "Container Name", Description = "The Container Name within Azure that identifies where the user files will be stored.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string ContainerName => this.GetAppSettingValueIfExist("AzureStorageProviderContainerName", "UserFiles", "ContainerName");

        /// <summary>
        /// The fallback protocol passed here is "https".
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderDefaultEndPointsProtocol")]
        [SettingsField(DisplayName = "Default End Points Protocol", Description = "The Default End Points Protocol for Azure Storage.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string DefaultEndPointsProtocol => this.GetAppSettingValueIfExist("AzureStorageProviderDefaultEndPointsProtocol", "https", "DefaultEndPointsProtocol");

        [UseAppSettingValueIfExist(AppSettingName = "AzureStorageProviderPublicHostName")]
        [SettingsField(DisplayName = "Public Host Name", Description = "An optional override for the Azure Storage Container public host name.  Do NOT include https://")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string PublicHostName => this.GetAppSettingValueIfExist("AzureStorageProviderPublicHostName", string.Empty, "PublicHostName");
    }
}
