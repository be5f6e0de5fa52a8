/*
 * Picks the unit of measure the product DTO shows and prices in, and copies that unit's display
 * fields and availability onto the DTO. It hands the pricing unit to PopulatePricing through
 * result.PricingUnitOfMeasure. It reads the ProductUnitOfMeasures and CustomerUnitOfMeasure filled
 * by earlier pipes. When no availability results, the unit fields are cleared. A product-level
 * availability is then fetched from the catalog pipeline, or set to None when availability is
 * excluded.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Enums;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System.Collections.Generic;
    using Jalnotec.Common.Extensions;

    public sealed class PopulateProductDtoUnitOfMeasure : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public PopulateProductDtoUnitOfMeasure(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order
        {
            get
            {
                return 1300;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            PopulateDefaultAndSelectedUnitOfMeasure(result.ProductDto, parameter.GetProductPriceParameter, out string pricingUnitOfMeasure);

            result.PricingUnitOfMeasure = pricingUnitOfMeasure;

            // Availability is null here when no unit was chosen or the chosen unit carried none.
            // The unit fields, including the pricing unit, are then emptied, so PopulatePricing
            // receives an empty unit.
            if (result.ProductDto.Availability == null)
            {
                result.PricingUnitOfMeasure = string.Empty;
                result.ProductDto.UnitOfMeasure = string.Empty;
                result.ProductDto.UnitOfMeasureDisplay = string.Empty;
                result.ProductDto.UnitOfMeasureDescription = string.Empty;
                result.ProductDto.SelectedUnitOfMeasure = string.Empty;
                result.ProductDto.SelectedUnitOfMeasureDisplay = string.Empty;
                AvailabilityDto availabilityDto = new AvailabilityDto
                {
                    MessageType = AvailabilityMessageType.None
                };

                if (!parameter.ExcludeAvailability)
                {
                    PopulateAvailabilitiesResult populateAvailabilitiesResult = catalogPipeline.PopulateAvailabilities(new PopulateAvailabilitiesParameter(SiteContext.Current, GetProductAvailabilityParameterDtos(parameter, result), parameter.GetProductSettingsResult));
                    if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
                    {
                        // A failed availability call returns the failure copied onto result,
                        // leaving Availability null.
                        return PipelineHelper.CopyResult(result, populateAvailabilitiesResult);
                    }

                    // Without an entry for this product, the None availability built above is
                    // kept.
                    if (populateAvailabilitiesResult.PopulateAvailabilitiesDtos.TryGetValue(parameter.Product.Id, out PopulateAvailabilitiesDto populateAvailabilitiesDto))
                    {
                        availabilityDto = populateAvailabilitiesDto.AvailabilityDto;
                    }
                }

                result.ProductDto.Availability = availabilityDto;
            }

            // Copies the product's real-time inventory flag onto whichever availability is now
            // attached. That may be the same object held by the chosen unit-of-measure entry.
            result.ProductDto.Availability.RequiresRealTimeInventory = result.ProductDto.RequiresRealTimeInventory;

            return result;
        }

        private static List<ProductAvailabilityParameterDto> GetProductAvailabilityParameterDtos(CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            return new List<ProductAvailabilityParameterDto>
            {
                new ProductAvailabilityParameterDto
                {
                    Product = parameter.Product,
                    AvailableQty = result.ProductDto.QtyOnHand
                }
            };
        }

        /// <summary>
        /// Chooses the unit in this order: the unit requested in the price parameter, then the
        /// customer's unit, then the default unit, each matched case-insensitively against the
        /// DTO's list. SelectedUnitOfMeasure skips the requested unit and prefers the customer
        /// unit, then the default, then the chosen UnitOfMeasure. Example: units EA (default) and
        /// CS, a request for cs and no customer unit give UnitOfMeasure CS, SelectedUnitOfMeasure
        /// EA and pricing unit CS.
        /// </summary>
        internal static void PopulateDefaultAndSelectedUnitOfMeasure(ProductDto productDto, GetProductPriceParameter getProductPriceParameter, out string pricingUnitOfMeasure)
        {
            ProductUnitOfMeasureDto productUnitOfMeasureDto = getProductPriceParameter != null ? productDto.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(getProductPriceParameter.UnitOfMeasure)) : null;
            ProductUnitOfMeasureDto customerUnitOfMeasure = productDto.CustomerUnitOfMeasure.IsNotBlank() ? productDto.ProductUnitOfMeasures?.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(productDto.CustomerUnitOfMeasure)) : null;
            ProductUnitOfMeasureDto defaultUnitOfMeasureDto = productDto.ProductUnitOfMeasures?.FirstOrDefault(o => o.IsDefault);

            ProductUnitOfMeasureDto productUnitOfMeasureToUse = productUnitOfMeasureDto ?? customerUnitOfMeasure ?? defaultUnitOfMeasureDto;
            if (productUnitOfMeasureToUse != null)
            {
                productDto.UnitOfMeasure = productUnitOfMeasureToUse.UnitOfMeasure;
                productDto.UnitOfMeasureDisplay = productUnitOfMeasureToUse.UnitOfMeasureDisplay;
                productDto.UnitOfMeasureDescription = productUnitOfMeasureToUse.Description;
                productDto.Availability = productUnitOfMeasureToUse.Availability;
            }

            productDto.SelectedUnitOfMeasure = customerUnitOfMeasure?.UnitOfMeasure ?? defaultUnitOfMeasureDto?.UnitOfMeasure ?? productDto.UnitOfMeasure;
            productDto.SelectedUnitOfMeasureDisplay = customerUnitOfMeasure?.UnitOfMeasureDisplay ?? defaultUnitOfMeasureDto?.UnitOfMeasureDisplay ?? productDto.UnitOfMeasureDisplay;
            // Empty, not null, when no unit matched.
            pricingUnitOfMeasure = productUnitOfMeasureToUse?.UnitOfMeasure ?? string.Empty;
        }
    }
}
