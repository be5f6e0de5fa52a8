/*
 * Two pipes turn a bill-to customer into a GetBillToResult. CreateGetBillToResult asks the
 * customer pipeline's FormatLabel for a label; if that fails it copies the failure onto the result
 * and stops. Otherwise it builds the GetBillToResult from the customer, the label and a currency
 * symbol. CopyCustomPropertiesToResult then copies the bill-to's custom properties onto that
 * GetBillToResult. The second pipe reads the object the first one creates, so it depends on
 * running after it; their Order values are 100 and 200.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.CreateGetBillToResult
{
    public sealed class CreateGetBillToResult : IPipe<CreateGetBillToResultParameter, CreateGetBillToResultResult>
    {
        /// <summary>
        /// Injected pipeline used to reach the FormatLabel pipe, so the label is built the same way
        /// as anywhere else it is requested.
        /// </summary>
        private readonly ICustomerPipeline customerPipeline;

        public CreateGetBillToResult(ICustomerPipeline customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public int Order => 100;

        public CreateGetBillToResultResult Execute(IUnitOfWork unitOfWork, CreateGetBillToResultParameter parameter, CreateGetBillToResultResult result)
        {
            var formatLabelResult = this.customerPipeline.FormatLabel(new FormatLabelParameter(parameter.BillTo));

            // A failed label passes its ResultCode, SubCode and Message up unchanged.
            // GetBillToResult is then not set by this pipe.
            if (formatLabelResult.ResultCode != ResultCode.Success)
            {
                result.ResultCode = formatLabelResult.ResultCode;
                result.SubCode = formatLabelResult.SubCode;
                result.Messages.Add(new ResultMessage { Message = formatLabelResult.Message });

                return result;
            }

            // The symbol comes from the customer's own currency. Without one, it falls back to the
            // default currency of the current website. It is null if there is no default either.
            result.GetBillToResult = new GetBillToResult
            {
                BillTo = parameter.BillTo,
                Label = formatLabelResult.Label,
                CustomerCurrencySymbol = parameter.BillTo.Currency != null
                                            ? parameter.BillTo.Currency.CurrencySymbol
                                            : unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id)?.CurrencySymbol
            };

            return result;
        }
    }

    /// <summary>
    /// Runs with Order 200 and reads result.GetBillToResult, which the Order 100 pipe above
    /// creates.
    /// </summary>
    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetBillToResultParameter, CreateGetBillToResultResult>
    {
        public int Order => 200;

        public CreateGetBillToResultResult Execute(IUnitOfWork unitOfWork, CreateGetBillToResultParameter parameter, CreateGetBillToResultResult result)
        {
            HandlerBase.CopyCustomPropertiesToResult(parameter.BillTo, result.GetBillToResult, null);

            return result;
        }
    }
}
