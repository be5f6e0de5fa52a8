/*
 * Asks the shared pricing pipeline for the quote line's product price and keeps the whole pricing
 * result on the RFQ result, where the customer and list price pipes read it. At Order 200 it runs
 * between creating the DTO and setting prices. If pricing does not succeed, the step returns the
 * RFQ result with the pricing result's outcome copied onto it and stores nothing.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Services;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class GetProductPricing : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        private IPricingPipeline pricingPipeline;

        public GetProductPricing(IPricingPipeline pricingPipeline)
        {
            this.pricingPipeline = pricingPipeline;
        }

        public int Order => 200;

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // The dictionary has a single entry keyed by a fresh Guid, so the key only has to be
            // unique within this one request. The quote line is attached as OrderLine next to its
            // ProductId.
            var pricingResult = this.pricingPipeline.GetProductPricing(new GetProductPricingParameter(true)
            {
                PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>
                {
                    {
                        Guid.NewGuid(),
                        new PricingServiceParameter(parameter.QuoteLine.ProductId)
                        {
                            OrderLine = parameter.QuoteLine
                        }
                    }
                }
            });

            // On any code other than Success, GetProductPricingResult stays unset.
            // SetCustomerPrice and SetListPrice read it without a null check.
            if (pricingResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CopyResult(result, pricingResult);
            }

            result.GetProductPricingResult = pricingResult;
            return result;
        }
    }
}
