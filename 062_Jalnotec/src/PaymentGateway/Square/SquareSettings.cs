/*
 * Holds the Square credentials and the live/sandbox switch as a settings group under
 * OrderManagement, tied by its dependency attribute to the PaymentSettings Gateway value "Square".
 * Each property looks up its stored value by key through GetValue and falls back to an empty
 * string or false when no value is set.
 */
namespace Jalnotec.PaymentGateway.Square
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Square", Description = "", SortOrder = 11)]
    [SettingsFieldDependency(typeof(PaymentSettings), "Gateway", "Square", true)]
    public class SquareSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Application Id", Description = "The application ID for Square. Default Value: Blank", IsGlobal = false)]
        public virtual string ApplicationId
        {
            get { return GetValue<string>(string.Empty, "ApplicationId"); }
        }

        [SettingsField(DisplayName = "Location Id", Description = "The location ID for Square. Default Value: Blank", IsGlobal = false)]
        public virtual string LocationId
        {
            get { return GetValue<string>(string.Empty, "LocationId"); }
        }

        /// <summary>
        /// Stored encrypted; SquareClient sends this value as "Bearer &lt;token&gt;" in the
        /// authorization header of every request.
        /// </summary>
        [SettingsField(DisplayName = "Access Token", Description = "The access token for Square. Default Value: Blank", IsEncrypted = true, IsGlobal = false)]
        public virtual string AccessToken
        {
            get { return GetValue<string>(string.Empty, "AccessToken"); }
        }

        /// <summary>
        /// Defaults to false, so the sandbox host is used unless this is set or the
        /// PaymentGateway.Square.Url app setting supplies another base.
        /// </summary>
        [SettingsField(DisplayName = "Live", Description = "If Yes, Square live endpoints will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Square sandbox endpoints for testing.", IsGlobal = false)]
        public virtual bool Live
        {
            get { return GetValue<bool>(false, "Live"); }
        }
    }
}
