/*
 * Fills in the product-data request for the page of visible variant children and runs it through
 * the product repository, storing the loaded data on the result for ProcessVariantChildData (Order
 * 900). It depends on GetVariantChildIds (Order 700) having already put the paged ids in
 * VisibleVariantChildIds. It sets only the fields listed below; other request flags, such as
 * GetAttributes and the attribute filter flags checked by ValidateContext, keep whatever the
 * caller set.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetVariantChildCollectionHandler
{
    [DependencyName("GetVariantChildData")]
    public sealed class GetVariantChildData : HandlerBase<GetVariantChildCollectionParameter, GetVariantChildCollectionResult>
    {
        private readonly SearchGeneralSettings searchGeneralSettings;

        public GetVariantChildData(
            SearchGeneralSettings searchGeneralSettings)
        {
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public override int Order => 800;

        public override GetVariantChildCollectionResult Execute(IUnitOfWork unitOfWork, GetVariantChildCollectionParameter parameter, GetVariantChildCollectionResult result)
        {
            // Only the paged, unrestricted ids are loaded, not every child counted in
            // AllVariantChildIds.
            parameter.GetProductDataParameter.ProductIds = result.VisibleVariantChildIds;
            parameter.GetProductDataParameter.GetBrands = true;
            parameter.GetProductDataParameter.GetProductLines = true;
            // Customer product data is requested only when the site context has a bill-to, because
            // that data depends on the customer.
            parameter.GetProductDataParameter.GetCustomerProducts = parameter.SiteContext.BillTo != null;
            parameter.GetProductDataParameter.GetImages = true;
            // Setting NoExpands to false means ProcessVariantChildData does not skip its expansion
            // steps, unless something changes the flag before that handler runs.
            parameter.GetProductDataParameter.NoExpands = false;
            parameter.GetProductDataParameter.GetChildTraitValues = true;
            parameter.GetProductDataParameter.WebsiteSpecificAttributes = this.searchGeneralSettings.WebsiteSpecificAttributes;
            // The parent products are loaded so ProcessVariantChildData can read the parent's
            // quote flag, and the rule manager so it can rerun the visibility rules.
            parameter.GetProductDataParameter.GetParentProducts = true;
            parameter.GetProductDataParameter.GetRuleManager = true;

            result.GetProductDataResult = unitOfWork.GetTypedRepository<IProductRepository>().GetProductData(parameter.GetProductDataParameter);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
