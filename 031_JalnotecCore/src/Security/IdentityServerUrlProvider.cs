namespace Jalnotec.Core.Security
{
	using Jalnotec.Common.Providers;

	/// <summary>
	/// The address of the token server, from the app setting IdentityServerUrl (for example
	/// https://shop.example.com/identity); null when the setting is absent. Read once, at first use,
	/// as the other settings helpers: under Mono the first touch of System.Web's hosting outside a
	/// site empties appSettings.
	/// </summary>
	public static class IdentityServerUrlProvider
	{
		private static readonly string IdentityServerUrl = AppSettingProvider.Current["IdentityServerUrl"];

		public static string GetIdentityServerUrl()
		{
			return IdentityServerUrl;
		}
	}
}
