/*
 * Declares the Amazon S3 settings group, filed under the Storage Provider label of the system
 * settings and tied by a field dependency to StorageProviderSettings.Name having the value
 * "AmazonS3". Every property is a read-only virtual string. Each one is recomputed on every read
 * by calling GetAppSettingValueIfExist with three arguments: an app-setting name, a fallback value
 * and the property's own name.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.StorageProviders.Amazon
{
    /// <summary>
    /// SortOrder 5, the empty Description and the Storage Provider label are the same in the Azure
    /// group, and both dependencies pass true as the last argument.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Storage Provider", Description = "", SortOrder = 5)]
    [SettingsFieldDependency(typeof(StorageProviderSettings), "Name", "AmazonS3", true)]
    public class AmazonS3StorageProviderSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The app-setting name is written twice, once in the attribute and once in the call. A
        /// rename must change both so they keep naming the same key. The fallback here is an empty
        /// string.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderAccessKey")]
        [SettingsField(DisplayName = "Access Key", Description = "The Access Key for Amazon S3.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string AccessKey => this.GetAppSettingValueIfExist("AmazonS3StorageProviderAccessKey", string.Empty, "AccessKey");

        /// <summary>
        /// The fallback "userfiles" is all lowercase, while the Azure container's fallback is
        /// "UserFiles".
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderBucketName")]
        [SettingsField(DisplayName = "Bucket Name", Description = "The Bucket Name for Amazon S3.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string BucketName => this.GetAppSettingValueIfExist("AmazonS3StorageProviderBucketName", "userfiles", "BucketName");

        /// <summary>
        /// This is the only property in this group that sets HideValueIfAppSettingExist to true.
        /// Its fallback is an empty string.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderSecretKey", HideValueIfAppSettingExist = true)]
        [SettingsField(DisplayName = "Secret Key", Description = "The Secret Key for Amazon S3.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string SecretKey => this.GetAppSettingValueIfExist("AmazonS3StorageProviderSecretKey", string.Empty, "SecretKey");

        /// <summary>
        /// Like the access key, this falls back to an empty string.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderCustomDomain")]
        [SettingsField(DisplayName = "Custom Domain", Description = "The URL that is displayed publicly for images hosted on Amazon S3.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string CustomDomain => this.GetAppSettingValueIfExist("AmazonS3StorageProviderCustomDomain", string.Empty, "CustomDomain");

        /// <summary>
        /// The second argument, "us-east-1", is the fallback passed for the region.
        /// </summary>
        [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderRegion")]
        [SettingsField(DisplayName = "Region", Description = "The region for Amazon S3.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "--NoAccessAllowed--" })]
        public virtual string Region => this.GetAppSettingValueIfExist("AmazonS3StorageProviderRegion", "us-east-1", "Region");

    }
}
