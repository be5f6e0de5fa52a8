/*
 * Builds the response form of the new ship-to through the customer pipeline from result.BillTo and
 * result.ShipTo, both set by earlier handlers, and stores it in result.GetShipToResult. A pipeline
 * failure is returned as this handler's error and stops the chain, although AddShipTo has already
 * saved the ship-to by then.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.AddShipToHandler
{
    [DependencyName("CreateGetShipToResult")]
    public sealed class CreateGetShipToResult : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        private readonly ICustomerPipeline _customerPipeline;

        public CreateGetShipToResult(ICustomerPipeline customerPipeline)
        {
            _customerPipeline = customerPipeline;
        }

        public override int Order => 900;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {           
            // Order 900 places this after AddShipTo at 700 and CopyCustomPropertiesToEntity at
            // 800, so the result is built from the ship-to with its custom properties copied.
            var createResultResult = _customerPipeline.CreateGetShipToResult(new CreateGetShipToResultParameter(result.BillTo, result.ShipTo));

            if (createResultResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return CreateErrorServiceResult(result, createResultResult.SubCode, createResultResult.Message);
            }

            result.GetShipToResult = createResultResult.GetShipToResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
