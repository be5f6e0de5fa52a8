/*
 * Copies the parameter's custom properties onto the bill-to entity through the shared HandlerBase
 * helper. At Order 900 it runs after UpdateCostCodes at 800, and both work on the same
 * result.BillTo instance.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.UpdateBillToHandler
{
    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<UpdateBillToParameter, UpdateBillToResult>
    {
        public override int Order => 900;

        public override UpdateBillToResult Execute(
          IUnitOfWork unitOfWork,
          UpdateBillToParameter parameter,
          UpdateBillToResult result)
        {
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.BillTo, null);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
