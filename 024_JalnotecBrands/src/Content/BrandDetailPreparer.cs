/*
 * Fills a BrandDetailPage's title and SEO fields from the brand that matches the current request
 * path. It looks the brand up through IBrandService and copies the brand name onto the page
 * instance it is given. It also copies the page title and meta description when the brand has
 * them.
 */
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Common.Extensions;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Brands.Content
{
    [DependencyName("BrandDetailPreparer")]
    public class BrandDetailPreparer : GenericPreparer<BrandDetailPage>
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IBrandService BrandService;

        public BrandDetailPreparer(
            IUnitOfWorkFactory unitOfWorkFactory,
            IBrandService brandService,
            ITranslationLocalizer translationLocalizer,
            SecuritySettings securitySettings,
            IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            BrandService = brandService;
        }

        public override void Prepare(BrandDetailPage brandDetailPage)
        {
            // Without an HTTP context there is no path to resolve, so the page keeps its stored
            // values.
            if (HttpContextProvider.Current.HttpContext == null)
            {
                return;
            }

            var brandResult = BrandService.GetBrandByPath(new GetBrandByPathParameter(HttpContextProvider.Current.HttpContext.Request.Path));

            // A failed lookup or a missing brand leaves the page unchanged instead of raising an
            // error.
            if (brandResult.ResultCode != ResultCode.Success || brandResult.GetBrandResult == null)
            {
                return;
            }

            // Title always follows the brand name, replacing the "Brand Detail" title set when the
            // page was created.
            brandDetailPage.Title = brandResult.GetBrandResult.Name;

            // Blank brand values are skipped, so the page's existing PageTitle and MetaDescription
            // stay in place.
            if (brandResult.GetBrandResult.PageTitle.IsNotBlank())
            {
                brandDetailPage.PageTitle = brandResult.GetBrandResult.PageTitle;
            }

            if (brandResult.GetBrandResult.MetaDescription.IsNotBlank())
            {
                brandDetailPage.MetaDescription = brandResult.GetBrandResult.MetaDescription;
            }
        }
    }
}
