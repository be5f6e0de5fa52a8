namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using Jalnotec.Core.Plugins.StorageProvider;

    /// <summary>
    /// Chooses which IStorageProvider implementation serves user files.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Storage Provider", Description = "", SortOrder = 5)]
    public class StorageProviderSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Storage Provider",
            Description = "Determines which storage provider to use to get user files.")]
        [PossibleValuesForInterface(typeof(IStorageProvider))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string Name
        {
            // The default "FileSystem" must match the dependency name of an installed provider to
            // be offered as a choice.
            get { return GetValue<string>("FileSystem", "Name"); }
        }
    }
}
