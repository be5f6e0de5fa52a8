namespace Jalnotec.Integration.WebService.SystemSettings
{
    using System;
    using System.ComponentModel.DataAnnotations;

    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    #pragma warning disable S3218
    #pragma warning disable S3260
    [Obsolete("Use IntegrationConnectorSettings instead.")]
    [SettingsGroup(PrimaryGroupName = "Integration", Label = "inRiver Integration", SortOrder = 2)]
    public class InRiverIntegrationSettings : BaseSettingsGroup
    {
        [Obsolete("Use IntegrationConnectorSettings.InRiverEnabled instead.")]
        [SettingsField(DisplayName = "Enable inRiver Integration", Description = "If Yes, inRiver integration will be enabled.")]
        public virtual bool InRiverEnabled => this.GetValue(false); 
        
        /// <summary>
        /// The channel ID is stored as a string even though it is described as numeric, and its
        /// field sets IsGlobal to false.
        /// </summary>
        [Obsolete("Use IntegrationConnectorSettings.InRiverChannelEntityId instead.")]
        [SettingsField(DisplayName = "inRiver Channel Entity ID", Description = "A numeric value that ties the channel in inRiver to the website in BRARETIA.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(InRiverIntegrationSettings), "InRiverEnabled", "true")]
        public virtual string InRiverChannelEntityId => this.GetValue(string.Empty);
    }
    #pragma warning restore S3260
    #pragma warning restore S3218
}
