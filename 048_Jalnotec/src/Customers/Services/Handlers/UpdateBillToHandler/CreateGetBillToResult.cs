/*
 * Last step of the bill-to update chain: it turns the bill-to entity that earlier handlers loaded
 * and edited into the result returned to the caller. It passes result.BillTo to the customer
 * pipeline's CreateGetBillToResult. If that call fails, the chain stops with the pipeline's
 * sub-code and message. Otherwise the built GetBillToResult is stored on the shared result and
 * control passes on.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateBillToHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Pipelines;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("CreateGetBillToResult")]
    public sealed class CreateGetBillToResult : HandlerBase<UpdateBillToParameter, UpdateBillToResult>
    {
        private readonly ICustomerPipeline customerPipeline;

        public CreateGetBillToResult(ICustomerPipeline customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public override int Order
        {
            // 1000 is the highest Order among these bill-to handlers. It must stay above
            // UpdateBillTo's 700 so the result is built from the already edited entity.
            get { return 1000; }
        }

        public override UpdateBillToResult Execute(IUnitOfWork unitOfWork, UpdateBillToParameter parameter, UpdateBillToResult result)
        {
            var createGetBillToResultResult = this.customerPipeline.CreateGetBillToResult(new CreateGetBillToResultParameter(result.BillTo));
            if (createGetBillToResultResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetBillToResultResult.SubCode, createGetBillToResultResult.Message);
            }

            result.GetBillToResult = createGetBillToResultResult.GetBillToResult;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
