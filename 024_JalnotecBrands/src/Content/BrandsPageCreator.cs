/*
 * Creates the website's Brands landing page under the home page, holding breadcrumb, page title,
 * brand gallery and brands view widgets. It does so only when the catalog's brand feature is on
 * and no conflicting page exists. The static ShouldCreate and ExistsForWebsite hold the checks so
 * internal callers can pass their own dependencies. The instance wrappers supply this creator's
 * fields and log any conflict message as an error. Create repeats the check and throws with that
 * message when creation is not allowed.
 */
using System;
using Jalnotec.Common.Logging;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.Brands.Content
{
  public class BrandsPageCreator : AbstractContentCreator<BrandsPage>, IOptionalContentCreatorV2, IOptionalContentCreator, IContentCreator
  {
    private readonly IUnitOfWork unitOfWork;
    private readonly IUrlService urlService;
    private readonly IContentHelper contentHelper;
    private readonly CatalogGeneralSettings catalogGeneralSettings;
    private readonly IContentContextProvider contentContextProvider;
    private readonly ICatalogPathBuilder catalogPathBuilder;

    public BrandsPageCreator(IUnitOfWorkFactory unitOfWorkFactory, CatalogGeneralSettings catalogGeneralSettings, IContentHelper contentHelper, IUrlService urlService, IContentContextProvider contentContextProvider, ICatalogPathBuilder catalogPathBuilder)
    {
      this.contentContextProvider = contentContextProvider;
      this.catalogGeneralSettings = catalogGeneralSettings;
      this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
      this.urlService = urlService;
      this.contentHelper = contentHelper;
      this.catalogPathBuilder = catalogPathBuilder;
    }

    /// <summary>
    /// The message is discarded here, but the private overload has already logged it.
    /// </summary>
    public bool ShouldCreate()
    {
      string message;
      return this.ShouldCreate(out message);
    }

    private bool ShouldCreate(out string message)
    {
      message = string.Empty;
      bool shouldCreate = BrandsPageCreator.ShouldCreate(this.catalogGeneralSettings.EnableBrands, new Guid?(), this.unitOfWork, this.urlService, this.contentHelper, this.contentContextProvider, this.catalogPathBuilder, out message);
      this.LogMessage(message);
      return shouldCreate;
    }

    /// <summary>
    /// Returns true on any conflict, with the message naming it; the message is also logged as an
    /// error.
    /// </summary>
    public bool ExistsForWebsite(out string message)
    {
      bool exists = BrandsPageCreator.ExistsForWebsite(this.unitOfWork, this.urlService, this.contentHelper, this.contentContextProvider, this.catalogPathBuilder, out message);
      this.LogMessage(message);
      return exists;
    }

    internal static bool ShouldCreate(bool isBrandsFeatureEnabled, Guid? websiteId, IUnitOfWork unitOfWork, IUrlService urlService, IContentHelper contentHelper, IContentContextProvider contentContextProvider, ICatalogPathBuilder catalogPathBuilder, out string message)
    {
      message = string.Empty;
      // With the feature off, no page lookup happens and the message stays empty, so only a debug
      // line is written.
      if (!isBrandsFeatureEnabled)
      {
        LogHelper.For(typeof (BrandsPageCreator)).Debug("Brands feature not enabled, not creating brands page.", null, null);
        return false;
      }
      // Creation is allowed only when the existence check finds no conflict.
      return !BrandsPageCreator.ExistsForWebsite(unitOfWork, urlService, contentHelper, contentContextProvider, catalogPathBuilder, out message);
    }

    /// <summary>
    /// Runs three checks in order and stops at the first hit. They are: a page named "Brands" that
    /// isn't a BrandsPage, the brand root URL already in use, and a page named "Brand Detail" that
    /// isn't a BrandDetailPage. The website always comes from contentContextProvider.
    /// </summary>
    internal static bool ExistsForWebsite(IUnitOfWork unitOfWork, IUrlService urlService, IContentHelper contentHelper, IContentContextProvider contentContextProvider, ICatalogPathBuilder catalogPathBuilder, out string message)
    {
      message = string.Empty;
      Guid websiteId = contentContextProvider.CurrentWebsite.Id;
      IContentItemRepository typedRepository = unitOfWork.GetTypedRepository<IContentItemRepository>();
      int? pageWithBrandsNameVariantKey = typedRepository.GetVariantKeyByName("Brands", websiteId, false);
      bool isBrandRootUrlInUse = urlService.IsUrlInUse("/" + catalogPathBuilder.GetBrandRootPath((Language) null), websiteId);
      // Lazy defers loading the page; because of the && below, it is loaded only when a "Brands"
      // variant key exists.
      Lazy<BrandsPage> brandsPage = new Lazy<BrandsPage>(() => pageWithBrandsNameVariantKey.HasValue ? contentHelper.GetPageByVariantKey<BrandsPage>(pageWithBrandsNameVariantKey.Value, false, false).Page : null);
      // A name match that loads as a BrandsPage is not a conflict here; one that yields no
      // BrandsPage is.
      if (pageWithBrandsNameVariantKey.HasValue && brandsPage.Value == null)
      {
        message = "Trying to create the brands landing page but there is a page with the name 'Brands' already. Delete the conflicting page with the name 'Brands' to enable brands functionality.";
        return true;
      }
      // The URL checked is "/" plus the brand root path for no specific language. For example, a
      // root path of "brands" checks "/brands".
      if (isBrandRootUrlInUse)
      {
        message = string.Format("A landing page with the URL '/{0}' (BrandRootPath) already exists. If this was not an Jalnotec-generated page, the Brand landing page may not work as expected. To automatically create the base Jalnotec Brands page, delete the conflicting page with URL '/{0}' (BrandRootPath) before saving.", catalogPathBuilder.GetBrandRootPath((Language) null));
        return true;
      }
      // Same name-versus-type check as above, for the brand detail page.
      int? pageWithBrandDetailNameVariantKey = typedRepository.GetVariantKeyByName("Brand Detail", websiteId, false);
      Lazy<BrandDetailPage> brandDetailPage = new Lazy<BrandDetailPage>(() => pageWithBrandDetailNameVariantKey.HasValue ? contentHelper.GetPageByVariantKey<BrandDetailPage>(pageWithBrandDetailNameVariantKey.Value, false, false).Page : null);
      if (pageWithBrandDetailNameVariantKey.HasValue && brandDetailPage.Value == null)
      {
        message = "Trying to create the brand details page but there is a page with the name 'Brand Detail' already. Delete the conflicting page with the name 'Brand Detail' to enable brands functionality.";
        return true;
      }
      return false;
    }

    /// <summary>
    /// Blank messages are skipped, so a run without conflicts logs nothing at error level.
    /// </summary>
    private void LogMessage(string message)
    {
      if (!message.IsBlank())
      {
        LogHelper.For(this).Error(message, null, null, null);
      }
    }

    protected override BrandsPage Create()
    {
      string message;
      // Guards Create on its own. When the feature is off, the exception message is empty, since
      // that path sets no text.
      if (!this.ShouldCreate(out message))
        throw new InvalidOperationException(message);
      // One timestamp is shared by the page and every widget saved below.
      DateTimeOffset now = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
      // The page is saved first. Each widget is then initialized with "Content" and this page as
      // parent, and saved in turn.
      BrandsPage brandsPage = this.InitializePageWithParentType<BrandsPage>(typeof (HomePage), "");
      brandsPage.Name = brandsPage.Title = "Brands";
      this.SaveItem(brandsPage, now);
      Breadcrumb breadcrumb = this.InitializeWidget<Breadcrumb>("Content", brandsPage, "");
      this.SaveItem(breadcrumb, now);
      this.SaveItem(this.InitializeWidget<PageTitle>("Content", brandsPage, ""), now);
      BrandGallery brandGallery = this.InitializeWidget<BrandGallery>("Content", brandsPage, "");
      this.SaveItem(brandGallery, now);
      BrandsView brandsView = this.InitializeWidget<BrandsView>("Content", brandsPage, "");
      this.SaveItem(brandsView, now);
      return brandsPage;
    }
  }
}
