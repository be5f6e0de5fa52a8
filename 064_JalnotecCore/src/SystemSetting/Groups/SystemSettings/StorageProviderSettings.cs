/*
 * Returns the storage provider name from the "StorageProviderName" app setting, not GetValue,
 * falling back to "AmazonS3" when that setting is null.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using Jalnotec.Common.Providers;

    public class StorageProviderSettings : BaseSettingsGroup
    {
        public virtual string Name => AppSettingProvider.Current["StorageProviderName"] ?? "AmazonS3";
    }
}
