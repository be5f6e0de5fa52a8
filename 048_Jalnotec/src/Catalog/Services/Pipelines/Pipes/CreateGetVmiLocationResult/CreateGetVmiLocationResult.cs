/*
 * Builds the VMI location result from the parameter's location and GetCustomer flag. Only when a
 * label is requested and the location has a customer does it ask the customer pipeline to format
 * that customer's label. A failed format copies its result code, subcode and message onto this
 * pipe's result and returns early. The GetVmiLocationResult already built is then left without a
 * label.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Customers.Services.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateGetVmiLocationResult
{
    /// <summary>
    /// Written from its callers (the pipeline had no pipe, so every VMI location answered empty): the
    /// location's result, with its customer's label (the customers pipeline's FormatLabel) when asked.
    /// </summary>
    public sealed class CreateGetVmiLocationResult : IPipe<CreateGetVmiLocationResultParameter, CreateGetVmiLocationResultResult>
    {
        private readonly ICustomerPipeline customerPipeline;

        public CreateGetVmiLocationResult(ICustomerPipeline customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public int Order => 100;

        public CreateGetVmiLocationResultResult Execute(IUnitOfWork unitOfWork, CreateGetVmiLocationResultParameter parameter, CreateGetVmiLocationResultResult result)
        {
            // Built before the label step, so the result exists even when formatting fails.
            // VmiLocation may be null here.
            result.GetVmiLocationResult = new GetVmiLocationResult { VmiLocation = parameter.VmiLocation, GetCustomer = parameter.GetCustomer };
            // The null-conditional lets a null location skip the label step instead of throwing.
            if (parameter.GetCustomerLabel && parameter.VmiLocation?.Customer != null)
            {
                var formatLabelResult = this.customerPipeline.FormatLabel(new FormatLabelParameter(parameter.VmiLocation.Customer));
                if (formatLabelResult.ResultCode != ResultCode.Success)
                {
                    result.ResultCode = formatLabelResult.ResultCode;
                    result.SubCode = formatLabelResult.SubCode;
                    result.Messages.Add(new ResultMessage { Message = formatLabelResult.Message });
                    return result;
                }

                result.GetVmiLocationResult.CustomerLabel = formatLabelResult.Label;
            }

            return result;
        }
    }
}
