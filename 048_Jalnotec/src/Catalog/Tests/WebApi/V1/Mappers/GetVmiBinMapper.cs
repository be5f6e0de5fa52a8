/*
 * Converts between the VMI bin web API models and the service's parameter and result types.
 * MapParameter copies the API parameter and reads the expand query string to decide whether the
 * product is loaded. MapResult flattens the service's bin, product and last-order data into a
 * VmiBinModel and builds a unit-of-measure label. When a request is given, it also links back to
 * the bin's route.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.Tests.WebApi.V1.Mappers
{
    public class GetVmiBinMapper : IGetVmiBinMapper
	{
		protected readonly IUrlHelper UrlHelper;
		protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly ITranslationLocalizer translationLocalizer;

        public GetVmiBinMapper(IUrlHelper urlHelper, IRouteDataProvider routeDataProvider, ITranslationLocalizer translationLocalizer)
		{
			UrlHelper = urlHelper;
			RouteDataProvider = routeDataProvider;
            this.translationLocalizer = translationLocalizer;
        }
		
		public virtual GetVmiBinParameter MapParameter(VmiBinParameter apiParameter, HttpRequestMessage request)
		{
		    var parameter = new GetVmiBinParameter(apiParameter);
            var expand = (request.GetQueryString("expand") ?? string.Empty);

			if (!expand.IsBlank())
			{
				// Expand is lowercased and split on commas, so 'Product,Bins' yields 'product' and
				// sets ExpandProduct; the items are compared without trimming.
				var expandList = expand.ToLower().Split(',');

                parameter.ExpandProduct = expandList.Contains("product");
			}

			return parameter;
		}

		public virtual VmiBinModel MapResult(GetVmiBinResult serviceResult, HttpRequestMessage request)
		{
		    // A result without a bin maps to an empty model rather than null.
		    if (serviceResult.VmiBin == null)
            {
                return new VmiBinModel();
            }

            // With a request, the location id comes from the route; without one, it falls back to
            // the bin's own location id.
            string vmiLocationId = request != null ? RouteDataProvider.GetRouteValue(request, "vmiLocationId") : serviceResult.VmiBin.VmiLocationId.ToString();

            // Picks the product unit of measure whose code matches the bin's; this is null when
            // the product or its units are missing, or when none match.
            var productUnitOfMeasure = serviceResult.ProductDto?.ProductUnitOfMeasures?.FirstOrDefault(o => o.UnitOfMeasure == serviceResult.VmiBin?.UnitOfMeasure);

            // A quantity over 1 becomes a suffix with thousands separators, for example 1200 gives
            // '/1,200'; a quantity of 1 or less, or no matching unit, adds nothing.
            var qtyPerPriceDisplay = productUnitOfMeasure != null && productUnitOfMeasure.QtyPerBaseUnitOfMeasure > 1M ? $"/{productUnitOfMeasure.QtyPerBaseUnitOfMeasure:#,###}" : string.Empty;

            // Translates the matched unit's description, or the bin's unit code when there is no
            // match or the description is blank. A 'Case' unit of 12 therefore displays as the
            // translated 'Case' followed by '/12'.
            var unitOfMeasureLabel = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.UnitOfMeasure,
                productUnitOfMeasure == null || productUnitOfMeasure.Description.IsBlank() ? serviceResult.VmiBin?.UnitOfMeasure : productUnitOfMeasure.Description);

            // Uri links to the VmiBinV1 route with the bin and location ids, and is empty when no
            // request is given.
            return new VmiBinModel
			{
                Id = serviceResult.VmiBin.Id,
			    VmiLocationId = serviceResult.VmiBin.VmiLocationId,
			    BinNumber = serviceResult.VmiBin.BinNumber,
			    ProductId = serviceResult.VmiBin.ProductId,
			    MinimumQty = serviceResult.VmiBin.MinimumQty,
			    MaximumQty = serviceResult.VmiBin.MaximumQty,
			    LastCountDate = serviceResult.VmiBin.LastCountDate,
			    LastCountQty = serviceResult.VmiBin.LastCountQty,
			    LastCountUserName = serviceResult.VmiBin.LastCountUserName,
			    PreviousCountDate = serviceResult.VmiBin.PreviousCountDate,
			    PreviousCountQty = serviceResult.VmiBin.PreviousCountQty,
			    PreviousCountUserName = serviceResult.VmiBin.PreviousCountUserName,

                LastOrderErpOrderNumber = serviceResult.LastOrderErpOrderNumber,
                LastOrderWebOrderNumber = serviceResult.LastOrderWebOrderNumber,

			    Product = serviceResult.ProductDto,
                UnitOfMeasure = serviceResult.VmiBin?.UnitOfMeasure,
                UnitOfMeasureDisplay = unitOfMeasureLabel + qtyPerPriceDisplay,
                UnitOfMeasureDescription = productUnitOfMeasure?.Description,

                Uri = request != null ? UrlHelper.Link("VmiBinV1", new { vmiBinId = serviceResult.VmiBin.Id, vmiLocationId }, request) : string.Empty
            };
		}
	}
}
