/*
 * Turns off lazy loading on the unit of work's data provider at order 500, earlier than
 * ValidateContext at 600 and the later sorting and personalization steps, then passes the
 * unchanged parameter and result on.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("DisableLazyLoading")]
    public sealed class DisableLazyLoading : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order => 500;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            unitOfWork.DataProvider.DisableLazyLoading();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
