namespace Jalnotec.Common.Providers
{
	using System.Configuration;

	/// <summary>
	/// Reads the appSettings of the host's configuration; a missing key gives null.
	/// </summary>
	public class AppSettingProvider
	{
		public static AppSettingProvider Current { get; } = new AppSettingProvider();

		public virtual string this[string key] => ConfigurationManager.AppSettings[key];
	}
}
