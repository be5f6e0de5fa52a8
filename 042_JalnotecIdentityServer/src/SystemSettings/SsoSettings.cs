/*
 * Declares the Facebook and Google sign-on settings as read-only virtual properties, each read
 * through the inherited GetValue with a default and a string key. Each provider's boolean switch
 * is named by dependency attributes on its two credential fields, tied to the value "true".
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.IdentityServer.SystemSettings
{
	[SettingsGroup(PrimaryGroupName = "SiteConfigurations", Description = "", Label = "SSO", SortOrder = 9)]
	public class SsoSettings : BaseSettingsGroup
	{
		[SettingsField(DisplayName = "Allow Sign in with Facebook Account", Description = "If Yes, a facebook button will appear on the sign in page.")]
		public virtual bool FacebookEnabled
		{
			// Reads false when nothing is stored, so the provider starts disabled; the key literal
			// matches the property name and must keep matching stored data if the property is
			// renamed.
			get { return GetValue(false, "FacebookEnabled"); }
		}

		[SettingsField(DisplayName = "Facebook App ID", Description = "The app ID identified by your Facebook application used for Facebook login.")]
		[SettingsFieldDependency(typeof(SsoSettings), nameof(FacebookEnabled),"true", true)]
		public virtual string FacebookAppId
		{
			// Returns an empty string when unset, so callers can tell it apart from a configured
			// ID.
			get { return GetValue(string.Empty, "FacebookAppId"); }
		}

		[SettingsFieldDependency(typeof(SsoSettings), nameof(FacebookEnabled), "true", true)]
		[SettingsField(DisplayName = "Facebook App Secret", Description = "The app secret identified by your facebook application used for facebook login.")]
		public virtual string FacebookAppSecret
		{
			get { return GetValue(string.Empty, "FacebookAppSecret"); }
		}

		[SettingsField(DisplayName = "Allow Sign in With Google Account", Description = "If Yes, a google button will appear on the sign in page.")]
		public virtual bool GoogleEnabled
		{
			// Same false default as the Facebook switch; the two Google credential fields below
			// depend on it.
			get { return GetValue(false, "GoogleEnabled"); }
		}

		[SettingsField(DisplayName = "Google Client ID", Description = "The client ID identified by your google application used for google login.")]
		[SettingsFieldDependency(typeof(SsoSettings), nameof(GoogleEnabled),"true", true)]
		public virtual string GoogleClientId
		{
			get { return GetValue(string.Empty, "GoogleClientId"); }
		}

		[SettingsField(DisplayName = "Google Client Secret", Description = "The client secret identified by your google application used for google login.")]
		[SettingsFieldDependency(typeof(SsoSettings), nameof(GoogleEnabled), "true", true)]
		public virtual string GoogleClientSecret
		{
			get { return GetValue(string.Empty, "GoogleClientSecret"); }
		}
	}
}
