/*
 * Runs the cart-pricing and product-pricing pipelines through the pipe assembly factory. Each
 * method first builds the starting result that the pipes then fill in.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.Plugins.Pipelines.Pricing
{
  public sealed class PricingPipeline : IPricingPipeline, ISingletonLifetime, IDependency
  {
    private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public PricingPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
    {
      this.pipeAssemblyFactory = pipeAssemblyFactory;
    }

    public GetCartPricingResult GetCartPricing(GetCartPricingParameter parameter)
    {
      // The result is seeded with the request's cart so that pipes can work on it directly.
      GetCartPricingResult result = new GetCartPricingResult() {Cart = parameter.Cart};
      return this.pipeAssemblyFactory.ExecutePipeline<GetCartPricingParameter, GetCartPricingResult>(parameter, result);
    }
  
    public GetProductPricingResult GetProductPricing(GetProductPricingParameter parameter)
    {
      // The dictionary must exist before the pipes run, because pipes such as CalculatePrice call
      // Add on it rather than creating it.
      GetProductPricingResult result = new GetProductPricingResult()
      {
          ProductPriceDtos = (IDictionary<System.Guid, ProductPriceDto>) new Dictionary<System.Guid, ProductPriceDto>()
      };
      return this.pipeAssemblyFactory.ExecutePipeline<GetProductPricingParameter, GetProductPricingResult>(parameter, result);
    }
  }
}
