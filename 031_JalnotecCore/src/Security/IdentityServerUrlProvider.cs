namespace Jalnotec.Core.Security
{
	using Jalnotec.Common.Providers;

	/// <summary>
	/// The address of the token server, from the app setting IdentityServerUrl (for example
	/// https://shop.example.com/identity); null when the setting is absent.
	/// </summary>
	public static class IdentityServerUrlProvider
	{
		public static string GetIdentityServerUrl()
		{
			return AppSettingProvider.Current["IdentityServerUrl"];
		}
	}
}
