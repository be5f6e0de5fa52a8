/*
 * Creates the brands landing page under the home page, with breadcrumb, page title, brand gallery
 * and brand list widgets. It does so only when the brands setting is on and nothing already
 * occupies the brands name or URL for the current website. The public ShouldCreate and
 * ExistsForWebsite pass the constructor's fields into static checks that take every service as an
 * argument, and log any conflict message as an error. Create runs ShouldCreate again and throws
 * with the conflict message when creation is not allowed, so the rules hold even if a caller
 * skipped the check.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using System;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Catalog.Content;
using Jalnotec.Core.Context;

namespace Jalnotec.Brands.Content
{
    public class BrandsPageCreator : AbstractContentCreator<BrandsPage>, IOptionalContentCreatorV2
    {
        private CatalogGeneralSettings _catalogGeneralSettings;
        private IContentHelper _contentHelper;
        private IClassicUrlService _urlService;
        private IContentContextProvider _contentContextProvider;
        private ICatalogPathBuilder _catalogPathBuilder;
        /// <summary>
        /// Obtained once from the factory in the constructor and reused by every check this
        /// instance runs.
        /// </summary>
        private readonly IUnitOfWork unitOfWork;


        public BrandsPageCreator(IUnitOfWorkFactory unitOfWorkFactory, CatalogGeneralSettings catalogGeneralSettings,
            IContentHelper contentHelper, IClassicUrlService urlService, IContentContextProvider contentContextProvider,
            ICatalogPathBuilder catalogPathBuilder)
        {
            this._catalogGeneralSettings = catalogGeneralSettings;
            this._contentHelper = contentHelper;
            this._urlService = urlService;
            this._contentContextProvider = contentContextProvider;
            this._catalogPathBuilder = catalogPathBuilder;
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }


        /// <summary>
        /// Determines whether the brands landing page should be created.
        /// </summary>
        public bool ShouldCreate()
        {
            string message;

            // The caller never sees the conflict message here, but the private overload still logs
            // it.
            return ShouldCreate(out message);
        }

        private bool ShouldCreate(out string message)
        {
            message = string.Empty;

            // Delegates to the static check with the brands setting; a disabled setting returns
            // before any lookup and leaves the message empty.
            var shouldCreate = ShouldCreate(
                this._catalogGeneralSettings.EnableBrands,
                null,
                this.unitOfWork,
                this._urlService,
                this._contentHelper,
                this._contentContextProvider,
                this._catalogPathBuilder,
                out message);

            this.LogMessage(message);

            return shouldCreate;
        }

        public bool ExistsForWebsite(out string message)
        {
            var exists = ExistsForWebsite(this.unitOfWork, this._urlService, this._contentHelper, this._contentContextProvider, this._catalogPathBuilder, out message);

            this.LogMessage(message);

            return exists;
        }

        /// <summary>
        /// Returns false when the brands setting is off; otherwise returns true only when
        /// ExistsForWebsite finds no conflict, and the message comes from that check.
        /// </summary>
        internal static bool ShouldCreate(
            bool isBrandsFeatureEnabled,
            Guid? websiteId,
            IUnitOfWork unitOfWork,
            IClassicUrlService urlService,
            IContentHelper contentHelper,
            IContentContextProvider contentContextProvider,
            ICatalogPathBuilder catalogPathBuilder,
            out string message)
        {
            message = string.Empty;

            if (!isBrandsFeatureEnabled)
            {
                LogHelper.For(typeof(BrandsPageCreator)).Debug("Brands feature not enabled, not creating brands page.");

                return false;
            }

            return !ExistsForWebsite(unitOfWork, urlService, contentHelper, contentContextProvider, catalogPathBuilder, out message);
        }

        /// <summary>
        /// Returns true when something already holds the brands slots for the current website. The
        /// checks run in this order: a page named Brands that does not come back as a BrandsPage,
        /// then any page at the brand root URL, then a page named Brand Detail that does not come
        /// back as a BrandDetailPage. The first match sets a message naming what to delete and ends
        /// the checks.
        /// </summary>
        internal static bool ExistsForWebsite(
            IUnitOfWork unitOfWork,
            IClassicUrlService urlService,
            IContentHelper contentHelper,
            IContentContextProvider contentContextProvider,
            ICatalogPathBuilder catalogPathBuilder,
            out string message)
        {
            message = string.Empty;

            var websiteId = contentContextProvider.CurrentWebsite.Id;
            var contentItemRepository = unitOfWork.GetTypedRepository<IContentItemRepository>();

            var pageWithBrandsNameVariantKey = contentItemRepository.GetVariantKeyByName("Brands", websiteId, false);

            var brandsUrlInUse = urlService.IsUrlInUse("/" + catalogPathBuilder.GetBrandRootPath(), websiteId);

            // The Lazy loads the page only when a page with this name exists; the condition below
            // tests HasValue first, so without a key Value is never read.
            var pageWithBrandsName = new Lazy<BrandsPage>(() =>
            {
                if (pageWithBrandsNameVariantKey.HasValue)
                {
                    return contentHelper.GetPageByVariantKey<BrandsPage>(pageWithBrandsNameVariantKey.Value, isPreview: false).Page;
                }

                return null;
            });

            // A same-named page that loads as a BrandsPage passes this check; only a named page
            // that does not load as one blocks creation.
            if (pageWithBrandsNameVariantKey.HasValue && pageWithBrandsName.Value == null)
            {
                message =
                    "Trying to create the brands landing page but there is a page with the name 'Brands' already. Delete the conflicting page with the name 'Brands' to enable brands functionality.";

                return true;
            }

            // The URL is the brand root path with a leading slash, for example '/brands' when the
            // root path is 'brands'; any page at that URL counts, generated or not.
            if (brandsUrlInUse)
            {
                message =
                    $"A landing page with the URL '/{catalogPathBuilder.GetBrandRootPath()}' (BrandRootPath) already exists. " +
                    $"If this was not an Jalnotec-generated page, the Brand landing page may not work as expected. To automatically create the base Jalnotec Brands page, delete the conflicting page with URL '/{catalogPathBuilder.GetBrandRootPath()}' (BrandRootPath) before saving.";

                return true;
            }

            // This lookup is reached only when both Brands checks have passed, because each
            // earlier conflict returns first.
            var pageWithBrandDetailNameVariantKey = contentItemRepository.GetVariantKeyByName("Brand Detail", websiteId, false);

            var pageWithBrandDetailName = new Lazy<BrandDetailPage>(() =>
            {
                if (pageWithBrandDetailNameVariantKey.HasValue)
                {
                    return contentHelper.GetPageByVariantKey<BrandDetailPage>(pageWithBrandDetailNameVariantKey.Value, isPreview: false).Page;
                }

                return null;
            });

            if (pageWithBrandDetailNameVariantKey.HasValue && pageWithBrandDetailName.Value == null)
            {
                message =
                    "Trying to create the brand details page but there is a page with the name 'Brand Detail' already. Delete the conflicting page with the name 'Brand Detail' to enable brands functionality.";

                return true;
            }

            return false;
        }

        private void LogMessage(string message)
        {
            // A blank message, as when no conflict was found, writes no log entry.
            if (message.IsBlank())
            {
                return;
            }

            LogHelper.For(this).Error(message);
        }

        /// <summary>
        /// Checks again before building, so a conflicting website throws InvalidOperationException
        /// carrying the conflict message; when the setting is off, that message is empty.
        /// </summary>
        protected override BrandsPage Create()
        {
            string message;

            if (!ShouldCreate(out message))
            {
                throw new InvalidOperationException(message);
            }

            // insert manufacturers page
            var currentDate = DateTimeProvider.Current.Now;

            // The page is created as a child of the home page type, named and titled Brands, and
            // saved before any widget is initialized against it, all with one shared timestamp.
            var mm = this.InitializePageWithParentType<BrandsPage>(typeof(HomePage));

            mm.Name = mm.Title = "Brands";

            this.SaveItem(mm, currentDate);

            // insert stuff into the manufacturers page
            var breadcrumb = InitializeWidget<Breadcrumb>(WidgetZones.Content, mm);
            // Widgets go into the content zone in this order: Breadcrumb, PageTitle, BrandGallery,
            // BrandsView. Each is saved right after it is initialized.
            SaveItem(breadcrumb, currentDate);

            var pageTitle = InitializeWidget<PageTitle>(WidgetZones.Content, mm);
            SaveItem(pageTitle, currentDate);

            var brandsGalleryWidget = InitializeWidget<BrandGallery>(WidgetZones.Content, mm);
            SaveItem(brandsGalleryWidget, currentDate);

            var brandlist = InitializeWidget<BrandsView>(WidgetZones.Content, mm);
            SaveItem(brandlist, currentDate);

            return mm;
        }
    }
}
