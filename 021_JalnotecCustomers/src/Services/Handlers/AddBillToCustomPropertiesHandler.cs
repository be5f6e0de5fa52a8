/*
 * Runs as a late step in the add-bill-to handler chain, with Order 999999 against 500 for
 * AddBillToHandler. It hands the request parameter and the customer already stored in
 * result.BillTo to the inherited CopyCustomPropertiesToEntity.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("AddBillToCustomPropertiesHandler")]
    public class AddBillToCustomPropertiesHandler : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        public override int Order => 999999;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            // result.BillTo has to be filled by an earlier handler, as AddBillToHandler does after
            // saving.
            CopyCustomPropertiesToEntity(parameter, result.BillTo);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
