/*
 * Prices each product in the request and fills the result's ProductPriceDtos keyed by the
 * parameter entry's key. Parameters are first grouped by customer order id, with a missing id
 * mapped to Guid.Empty, and one pricing service is built for each distinct id. Each entry is then
 * priced by its group's service. The translated "Save" label is attached only when the current
 * site context has a language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetProductPricingPipes
{
  public sealed class CalculatePrice :
    IPipe<
      GetProductPricingParameter,
      GetProductPricingResult>,
    IMultiInstanceDependency,
    IDependency
  {
    private readonly IPricingServiceFactory pricingServiceFactory;
    private readonly Lazy<ITranslationLocalizer> translationLocalizer;

    public CalculatePrice(IPricingServiceFactory pricingServiceFactory, Lazy<ITranslationLocalizer> translationLocalizer)
    {
      this.pricingServiceFactory = pricingServiceFactory;
      this.translationLocalizer = translationLocalizer;
    }

    public GetProductPricingResult Execute(
      IUnitOfWork unitOfWork,
      GetProductPricingParameter parameter,
      GetProductPricingResult result)
    {
      // The localizer is resolved and the label translated once per call, not once per product.
      string localizedSave = this.translationLocalizer.Value.TranslateLabel("Save");
      // A null entry value and a null CustomerOrderId both collapse to Guid.Empty, which the
      // factory receives as a null id. Distinct keeps ToDictionary from throwing on repeated ids.
      // For example, entries for orders A, A and none build two services.
      Dictionary<Guid, IPricingService> pricingServices = parameter.PricingServiceParameters.Select(o =>
      {
        var valueOrDefault = o.Value?.CustomerOrderId;
        return !valueOrDefault.HasValue ? Guid.Empty : valueOrDefault.GetValueOrDefault();
      }).Distinct().Select(o => o).ToDictionary(o => o, o => this.pricingServiceFactory.GetPricingService(o == Guid.Empty ? new Guid?() : new Guid?(o)));

      foreach (var keyValuePair in parameter.PricingServiceParameters)
      {
        Guid? customerOrderId = keyValuePair.Value?.CustomerOrderId;
        // This lookup uses the same Guid.Empty mapping as the dictionary build, so every entry
        // finds its service.
        var  pricingServiceResult = pricingServices[customerOrderId.HasValue ? customerOrderId.GetValueOrDefault() : Guid.Empty].CalculatePrice(keyValuePair.Value);
        // Add throws if the key is already present in the Dictionary that PricingPipeline
        // supplies.
        result.ProductPriceDtos.Add(keyValuePair.Key, new ProductPriceDto(pricingServiceResult, SiteContext.Current.LanguageDto != null ? localizedSave : string.Empty));
      
      }
      return result;
    }

    public int Order => 100;
  }
}
