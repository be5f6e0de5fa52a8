/*
 * Extends the catalog product helper so that product results reflect punchout restrictions. Adding
 * to a wish list is refused whenever a punchout session exists. Both the per-product and the
 * site-wide add-to-cart checks are refused when a session exists but the session utilities say its
 * order cannot be modified. In every other case the decision falls through to the base catalog
 * helper. The two punchout services are held as Lazy wrappers, so they are resolved only when one
 * of these checks first reads their Value.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.Services.Handlers.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Results;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Searchable;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using System;
using System.Web;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyOrder(700)]
    public class GetProductHandlerHelper : Jalnotec.Catalog.Services.Handlers.Helpers.GetProductHandlerHelper
    {
        #region Dependencies
        protected readonly Lazy<ICurrentPunchOutSessionProvider> CurrentPunchOutSessionProvider;
        protected readonly Lazy<IPunchOutSessionUtilities> PunchOutSessionUtilities;
        #endregion

        #region Constructors
        /// <summary>
        /// Takes every dependency of the base helper plus the two punchout services. All but those
        /// two are passed to the base constructor in the base's own order, so a change to the base
        /// signature must be mirrored in this argument list.
        /// </summary>
        public GetProductHandlerHelper(
            Lazy<IProductSearchProvider> productSearchProvider,
            Lazy<IProductBatchLoader> productBatchLoader,
            Lazy<ICacheManager> cacheManager,
            Lazy<ITranslationLocalizer> translationLocalizer,
            Lazy<ICurrentPunchOutSessionProvider> currentPunchOutSessionProvider,
            Lazy<IInventoryProvider> inventoryProvider,
            Lazy<IProductUtilities> productUtilities,
            Lazy<ICategoryUtilities> categoryUtilities,
            Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities,
            Lazy<IHtmlContentProvider> htmlContentProvider,
            Lazy<IObjectToObjectMapper> objectToObjectMapper,
            Lazy<IEntityTranslationService> entityTranslationService,
            Lazy<ICurrencyFormatProvider> currencyFormatProvider,
            Lazy<ICatalogPathBuilder> catalogPathBuilder,
            SecuritySettings securitySettings,
            InventorySettings inventorySettings,
            PricingSettings pricingSettings,
            ProductListSettings productListSettings,
            CatalogGeneralSettings catalogGeneralSettings,
            Lazy<IPricingPipeline> pricingPipeline,
            Lazy<IOrderLineUtilities> orderLineUtilities)
            : base(productSearchProvider, productBatchLoader, cacheManager, translationLocalizer, inventoryProvider, productUtilities, categoryUtilities, htmlContentProvider, objectToObjectMapper, entityTranslationService, currencyFormatProvider, catalogPathBuilder, securitySettings, inventorySettings, pricingSettings, productListSettings, catalogGeneralSettings, pricingPipeline, orderLineUtilities)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.PunchOutSessionUtilities = punchOutSessionUtilities;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Short-circuit AND: in a punchout session the base check is not called at all and the
        /// answer is false; without one the base helper alone decides.
        /// </summary>
        protected override bool CanAddToWishlist(IUnitOfWork unitOfWork, Product product, bool isStyleProductParent)
        {
            return !this.CurrentPunchOutSessionProvider.Value.HasPunchOutSession() 
                && base.CanAddToWishlist(unitOfWork, product, isStyleProductParent);
        }

        protected override bool CanAddToCart(IUnitOfWork unitOfWork, ProductDto product, bool ignoreIsConfigured)
        {
            // The session is fetched before HasPunchOutSession is checked, even when no session
            // exists. CanModifyOrder is reached only when HasPunchOutSession is true, because &&
            // stops at the first false operand.
            PunchOutSession punchOutSession = this.CurrentPunchOutSessionProvider.Value.GetCurrentPunchOutSession();
            if (this.CurrentPunchOutSessionProvider.Value.HasPunchOutSession() && !this.PunchOutSessionUtilities.Value.CanModifyOrder(punchOutSession))
            {
                return false;
            }

            return base.CanAddToCart(unitOfWork, product, ignoreIsConfigured);
        }

        protected override bool CurrentWebSiteCanAddToCart(IUnitOfWork unitOfWork)
        {
            // Same rule as CanAddToCart but for the whole site: a punchout session whose order
            // cannot be modified disables add-to-cart, otherwise the base site check applies.
            PunchOutSession punchOutSession = this.CurrentPunchOutSessionProvider.Value.GetCurrentPunchOutSession();
            if (this.CurrentPunchOutSessionProvider.Value.HasPunchOutSession() && !this.PunchOutSessionUtilities.Value.CanModifyOrder(punchOutSession))
            {
                return false;
            }

            return base.CurrentWebSiteCanAddToCart(unitOfWork);
        }

        #endregion
    }

}
