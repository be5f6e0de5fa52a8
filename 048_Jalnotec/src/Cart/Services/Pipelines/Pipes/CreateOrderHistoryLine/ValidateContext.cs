/*
 * Runs first (100) in the line pipeline and sets ExitPipeline for a line whose status is exactly
 * "ConfigurationInProgress". This ends the line pipeline before the history line is created at
 * 200. The comparison is ordinal and case-sensitive.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    public sealed class ValidateContext : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        public int Order => 100;

        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            if (parameter.OrderLine.Status == "ConfigurationInProgress")
            {
                result.ExitPipeline = true;
            }

            return result;
        }
    }
}
