/*
 * Picks the cart order provider the site uses. The name stored in ProvidersSettings.Cart, for
 * example "ByUser" or "ByShipTo", goes to the dependency locator, which returns the
 * ICartOrderProvider registered under that name.
 */
namespace Jalnotec.Plugins.Cart
{
	using System.Web;
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.Cart;
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

	public class CartOrderProviderFactory : ICartOrderProviderFactory, ISingletonLifetime
	{
		protected readonly IDependencyLocator DependencyLocator;
		protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
		protected readonly ProvidersSettings ProvidersSettings;

		public CartOrderProviderFactory(IDependencyLocator dependencyLocator, IUnitOfWorkFactory unitOfWorkFactory, ProvidersSettings providersSettings)
		{
			this.DependencyLocator = dependencyLocator;
			this.UnitOfWorkFactory = unitOfWorkFactory;
			this.ProvidersSettings = providersSettings;
		}

		public ICartOrderProvider GetCartOrderProvider()
		{
			var cartOrderProviderName = this.ProvidersSettings.Cart;
			// The setting is read and the provider resolved on every call, so a changed setting
			// takes effect without this singleton keeping any provider.
			return this.DependencyLocator.GetInstance<ICartOrderProvider>(cartOrderProviderName);
		}
	}
}
