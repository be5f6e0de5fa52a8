/*
 * Builds the ship-to update's returned result from the entities that earlier handlers loaded and
 * edited. Both result.BillTo and result.ShipTo, set by GetShipTo, go to the customer pipeline's
 * CreateGetShipToResult. On failure the chain stops with that pipeline's sub-code and message.
 * Otherwise the built GetShipToResult is stored on the shared result and control passes on.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateShipToHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Pipelines;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("CreateGetShipToResult")]
    public sealed class CreateGetShipToResult : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        private readonly ICustomerPipeline customerPipeline;

        public CreateGetShipToResult(ICustomerPipeline customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public override int Order
        {
            // 900 is the highest Order of these ship-to handlers. It comes after the edits at 700
            // and the custom-property copy at 800, so the result reflects both.
            get { return 900; }
        }

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            var createGetShipToResultResult = this.customerPipeline.CreateGetShipToResult(new CreateGetShipToResultParameter(result.BillTo, result.ShipTo));
            if (createGetShipToResultResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetShipToResultResult.SubCode, createGetShipToResultResult.Message);
            }

            result.GetShipToResult = createGetShipToResultResult.GetShipToResult;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
