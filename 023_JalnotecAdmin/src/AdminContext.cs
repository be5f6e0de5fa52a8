/*
 * Supplies the admin context: a context assigned through Current wins, otherwise one is built from
 * the request and held in the per-request cache under "AdminContext_Current".
 */
namespace Jalnotec.Admin
{
	using System.Configuration;

	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.Providers;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Plugins.Caching;

	public class AdminContext
	{
		private static IPerRequestCacheManager perRequestCacheManager;
		private static IAdminContext current;

		/// <summary>
		/// A missing setting counts as "false", and any casing of "true" turns admin access off.
		/// </summary>
		public static bool DisableAdminAccess => (ConfigurationManager.AppSettings["DisableAdminAccess"] ?? "false").EqualsIgnoreCase("true");

		public static IAdminContext Current
		{
			get => current ?? PerRequestCacheManager.Get("AdminContext_Current", LoadAdminContext);
			set => current = value;
		}

		private static IPerRequestCacheManager PerRequestCacheManager =>
			perRequestCacheManager ?? (perRequestCacheManager = DependencyLocator.Current.GetInstance<IPerRequestCacheManager>());

		private static IAdminContext LoadAdminContext()
		{
			return new AdminContextFromRequest();
		}
	}
}
