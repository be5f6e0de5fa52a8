/*
 * Chooses, on each call, which site context service to resolve by dependency name, depending on
 * whether the current HTTP context has a request.
 */
namespace Jalnotec.Plugins.Context
{
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.HttpUtilities;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Dependency;

	public class SiteContextServiceFactory : ISiteContextServiceFactory, ISingletonLifetime
	{
		public SiteContextServiceFactory(IDependencyLocator dependencyLocator)
		{
			this.dependencyLocator = dependencyLocator;
		}

		public ISiteContextService GetSiteContextService()
		{
			// Resolving on every call lets this singleton return the non-HTTP service outside a
			// request. The first name must match the DependencyName on NonHttpSiteContextService.
			return this.dependencyLocator.GetInstance<ISiteContextService>((HttpContextProvider.Current.HttpContext?.Request == null) ? "NonHttpSiteContextService" : "HttpSiteContextService");
		}

		private readonly IDependencyLocator dependencyLocator;
	}
}
