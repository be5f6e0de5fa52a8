/*
 * Turns off lazy loading on the unit of work's data provider and then hands the unchanged
 * parameter and result to the next handler. Its Order of 500 is the lowest among the
 * variant-child-collection handlers here, so the related data used later must come from explicit
 * loading.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetVariantChildCollectionHandler
{
    [DependencyName("DisableLazyLoading")]
    public sealed class DisableLazyLoading : HandlerBase<GetVariantChildCollectionParameter, GetVariantChildCollectionResult>
    {
        public override int Order => 500;

        public override GetVariantChildCollectionResult Execute(IUnitOfWork unitOfWork, GetVariantChildCollectionParameter parameter, GetVariantChildCollectionResult result)
        {
            unitOfWork.DataProvider.DisableLazyLoading();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
