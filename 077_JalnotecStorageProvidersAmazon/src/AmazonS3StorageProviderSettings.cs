/*
 * Declares a settings group holding the Amazon S3 access key, bucket name, secret key, public
 * custom domain and region. Each property is a read-only getter that calls
 * GetAppSettingValueIfExist with three arguments: an app setting key that repeats the one in its
 * UseAppSettingValueIfExist attribute, a fallback value, and the property's own name.
 */
namespace Jalnotec.StorageProviders.Amazon
{
  using Jalnotec.Core.SystemSetting;
  using Jalnotec.Core.SystemSetting.Groups;
  using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

  /// <summary>
  /// The group is shown only when the storage provider name setting equals "AmazonS3", and every
  /// field in it is limited to the BRARETIA_System role.
  /// </summary>
  [SettingsGroup(
      PrimaryGroupName = "SystemSettings",
      Description = "",
      Label = "Storage Provider",
      SortOrder = 5)]
  [SettingsFieldDependency(typeof(StorageProviderSettings), nameof(StorageProviderSettings.Name), "AmazonS3", true)]
  public class AmazonS3StorageProviderSettings : BaseSettingsGroup
  {
    /// <summary>
    /// The key string appears twice here, once in the attribute and once in the getter, so renaming
    /// it in only one place leaves the two pointing at different app settings. The fallback is an
    /// empty string.
    /// </summary>
    [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderAccessKey")]
    [SettingsField(DisplayName = "Access Key", Description = "The Access Key for Amazon S3.")]
    [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
    public virtual string AccessKey => this.GetAppSettingValueIfExist("AmazonS3StorageProviderAccessKey", string.Empty, nameof(this.AccessKey));

    /// <summary>
    /// Unlike the credential fields, this getter falls back to "userfiles" rather than to an empty
    /// string.
    /// </summary>
    [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderBucketName")]
    [SettingsField(DisplayName = "Bucket Name", Description = "The Bucket Name for Amazon S3.")]
    [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
    public virtual string BucketName => this.GetAppSettingValueIfExist("AmazonS3StorageProviderBucketName", "userfiles", nameof(this.BucketName));

    /// <summary>
    /// Of the five fields, this is the only one that sets HideValueIfAppSettingExist to true.
    /// </summary>
    [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderSecretKey", HideValueIfAppSettingExist = true)]
    [SettingsField(DisplayName = "Secret Key", Description = "The Secret Key for Amazon S3.")]
    [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
    public virtual string SecretKey => this.GetAppSettingValueIfExist("AmazonS3StorageProviderSecretKey", string.Empty, nameof(this.SecretKey));

    /// <summary>
    /// The fallback is an empty string.
    /// </summary>
    [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderCustomDomain")]
    [SettingsField(DisplayName = "Custom Domain", Description = "The URL that is displayed publicly for images hosted on Amazon S3.")]
    [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
    public virtual string CustomDomain => this.GetAppSettingValueIfExist("AmazonS3StorageProviderCustomDomain", string.Empty, nameof(this.CustomDomain));

    /// <summary>
    /// The fallback is "us-east-1".
    /// </summary>
    [UseAppSettingValueIfExist(AppSettingName = "AmazonS3StorageProviderRegion")]
    [SettingsField(DisplayName = "Region", Description = "The region for Amazon S3.")]
    [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
    public virtual string Region => this.GetAppSettingValueIfExist("AmazonS3StorageProviderRegion", "us-east-1", nameof(this.Region));
  }
}
