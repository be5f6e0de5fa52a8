namespace Jalnotec.Core.Security
{
	using System;

	/// <summary>
	/// Admin logins share the identity store with storefront users, so their user names carry
	/// the "admin_" prefix there; admin profiles keep the bare name.
	/// </summary>
	public static class AdminUserNameHelper
	{
		private const string Prefix = "admin_";

		public static bool IsAdminUser(string userName)
		{
			return userName != null && userName.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase);
		}

		public static string AddPrefix(string userName)
		{
			return Prefix + userName;
		}

		public static string RemovePrefix(string userName)
		{
			return IsAdminUser(userName) ? userName.Substring(Prefix.Length) : userName;
		}
	}
}
