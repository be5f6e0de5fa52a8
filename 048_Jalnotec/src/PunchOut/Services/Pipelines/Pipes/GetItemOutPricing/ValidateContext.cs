/*
 * First pipe (order 100) of the item pricing pipeline. It parses the request item's unit price and
 * asks the punch-out pipeline whether the order accepts buyer-provided prices. It also checks
 * whether the line's product is the configured not-on-file product. The parsed price and both
 * flags go on the result, and the pipes at 200 and 300 use them to decide which of them prices the
 * line.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutPricing
{
    using System;
    using System.Globalization;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ValidateContext : IPipe<GetItemOutPricingParameter, GetItemOutPricingResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;
        private readonly PunchoutSettings punchoutSettings;

        public ValidateContext(IPunchOutPipeline punchOutPipeline, PunchoutSettings punchoutSettings)
        {
            this.punchOutPipeline = punchOutPipeline;
            this.punchoutSettings = punchoutSettings;
        }

        public int Order => 100;

        public GetItemOutPricingResult Execute(IUnitOfWork unitOfWork, GetItemOutPricingParameter parameter, GetItemOutPricingResult result)
        {
            // Parsing uses NumberStyles.Any with invariant culture. For example, "1,234.50" parses
            // to 1234.50. A value that cannot be parsed, including null, stops the pipe with an
            // error that shows the raw text.
            if (!decimal.TryParse(parameter.PunchOutOrderRequestItemOut.UnitPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out var itemOutUnitPrice))
            {
                return PipelineHelper.CreateErrorPipelineResult<GetItemOutPricingResult>(result, Core.Services.SubCode.Exception, "Order line unit price is not in a valid decimal format. Unit price: " + parameter.PunchOutOrderRequestItemOut.UnitPrice + ".");
            }

            var acceptPriceProvidedParameter = new AcceptPriceProvidedParameter { CustomerOrder = parameter.CustomerOrder };
            // A failure here returns an error with the call's message before any field on the
            // result is set.
            var acceptPriceProvidedResult = this.punchOutPipeline.AcceptPriceProvided(acceptPriceProvidedParameter);
            if (acceptPriceProvidedResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<GetItemOutPricingResult>(result, Core.Services.SubCode.Exception, acceptPriceProvidedResult.Message);
            }

            result.ItemOutUnitPrice = itemOutUnitPrice;
            result.AcceptPriceProvided = acceptPriceProvidedResult.AcceptPriceProvided;
            // The product's ERP number is compared to the not-on-file setting ignoring case. For
            // example, "notonfile" matches "NOTONFILE".
            result.IsNotOnFileProductName = parameter.OrderLine.Product.ErpNumber.Equals(this.punchoutSettings.NotOnFileProductName, StringComparison.OrdinalIgnoreCase);
            return result;
        }
    }
}
