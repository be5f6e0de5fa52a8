/*
 * Shared input for the GetPricingRfq pipes. SetBreakPrices reads Product, QuoteLine and Currency,
 * SetCalculationMethods reads CalculationMethods, and SetMinimumPriceAllowed reads Salesperson and
 * QuoteLine.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Dtos;
using System.Collections.Generic;

namespace Jalnotec.Rfq.Services.Pipelines.Parameters
{
    public class GetPricingRfqParameter : PipeParameterBase
    {
        public OrderLine QuoteLine { get; set; }

        public IList<CalculationMethodDto> CalculationMethods { get; set; }

        public Currency Currency { get; set; }

        public ProductDto Product { get; set; }

        public Salesperson Salesperson { get; set; }
    }
}
