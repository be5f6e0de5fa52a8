namespace Jalnotec.Common.Helpers
{
	using System.Reflection;

	/// <summary>
	/// The platform's version as shown in the admin footer and sent to the help links service:
	/// the informational version of this assembly, else its version number.
	/// </summary>
	public static class BraretiaVersion
	{
		public static string GetVersion()
		{
			var assembly = typeof(BraretiaVersion).Assembly;
			return assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? assembly.GetName().Version.ToString();
		}
	}
}
