namespace Jalnotec.Common.Providers
{
	using System.Collections.Specialized;
	using System.Configuration;

	/// <summary>
	/// Reads the appSettings of the host's configuration; a missing key gives null. They are read once,
	/// at first use: under Mono the first touch of System.Web's hosting outside a site swaps the
	/// configuration for one without them.
	/// </summary>
	public class AppSettingProvider
	{
		private readonly NameValueCollection settings = new NameValueCollection(ConfigurationManager.AppSettings);

		public static AppSettingProvider Current { get; } = new AppSettingProvider();

		public virtual string this[string key] => this.settings[key];
	}
}
