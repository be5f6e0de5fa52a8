/*
 * Declares the settings group that turns the export integration on and holds its connection
 * details: a client ID, a client secret and an endpoint URI. Each property reads its stored value
 * through GetValue, passing false as the default for Enabled and an empty string for the three
 * text fields. The job-creation startup task reads Enabled and creates nothing when it is false.
 * Every property is virtual and has only a getter, so values change through the settings system
 * and not through this class.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Integration.WebService.SystemSettings
{
    /// <summary>
    /// Every field but Enabled depends on Enabled being true and is limited to the BRARETIA_System role.
    /// </summary>
    [SettingsGroup(Label = "Data Connect", PrimaryGroupName = "Integration", SortOrder = 1)]
    public class DataConnectSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Enable Data Connect", Description = "If Yes, Data Connect will be enabled.")]
        public virtual bool Enabled
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// The dependency attribute ties this field to Enabled having the string value "true", the
        /// same condition the secret and URI fields use.
        /// </summary>
        [SettingsField(DisplayName = "Data Connect Client ID", Description = "Client ID used to connect to Data Connect for the appropriate tenant.")]
        [SettingsFieldDependency(typeof (DataConnectSettings), "Enabled", "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System"})]
        public virtual string ClientId
        {
            get { return this.GetValue<string>(string.Empty); }
        }

        [SettingsField(DisplayName = "Data Connect Client Secret", Description = "Client secret defines a specific tenant within Data Connect.")]
        [SettingsFieldDependency(typeof (DataConnectSettings), "Enabled", "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System"})]
        public virtual string ClientSecret
        {
            get { return this.GetValue<string>(string.Empty); }
        }

        [SettingsField(DisplayName = "Data Connect URI", Description = "The URI endpoint for Data Connect.")]
        [SettingsFieldDependency(typeof (DataConnectSettings), "Enabled", "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System"})]
        public virtual string Uri
        {
            get { return this.GetValue<string>(string.Empty); }
        }
    }
}
