// Stand-in for the OWIN package's Map: requests whose path starts with the given segment run the branch
// that the configuration builds, with that segment moved from the path to the path base.
namespace Owin
{
	using System;
	using System.Collections.Generic;
	using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

	public static class MapExtensions
	{
		public static IAppBuilder Map(this IAppBuilder app, string pathMatch, Action<IAppBuilder> configuration)
		{
			var prefix = pathMatch.TrimEnd('/');
			var branchBuilder = app.New();
			configuration(branchBuilder);
			var branch = (AppFunc)branchBuilder.Build(typeof(AppFunc));

			return app.Use(new Func<AppFunc, AppFunc>(next => async environment =>
			{
				var path = environment["owin.RequestPath"] as string ?? string.Empty;
				var matches = path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && (path.Length == prefix.Length || path[prefix.Length] == '/');
				if (!matches)
				{
					await next(environment);
					return;
				}

				var pathBase = environment["owin.RequestPathBase"] as string ?? string.Empty;
				environment["owin.RequestPathBase"] = pathBase + path.Substring(0, prefix.Length);
				environment["owin.RequestPath"] = path.Substring(prefix.Length);
				try
				{
					await branch(environment);
				}
				finally
				{
					environment["owin.RequestPathBase"] = pathBase;
					environment["owin.RequestPath"] = path;
				}
			}));
		}
	}
}
