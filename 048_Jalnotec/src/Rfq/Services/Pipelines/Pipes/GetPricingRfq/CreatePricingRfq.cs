/*
 * Creates the PricingRfqDto that the later pricing-RFQ pipes fill in, noting whether the quote
 * line's product has a configuration object. Its Order of 100 is the lowest of the pipes here.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class CreatePricingRfq : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        public int Order => 100;

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // The later pipes write into this DTO and do not create it. SetListPrice branches on
            // HasAdvancedConfiguration.
            result.PricingRfq = new PricingRfqDto { HasAdvancedConfiguration = parameter.QuoteLine.Product.ConfigurationObject != null };
            return result;
        }
    }
}
