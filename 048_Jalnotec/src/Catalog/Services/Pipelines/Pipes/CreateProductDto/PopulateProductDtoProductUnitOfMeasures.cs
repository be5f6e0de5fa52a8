/*
 * Fills the product DTO's list of units of measure: the product's own base unit first, then each
 * of its ProductUnitOfMeasures. It also attaches an availability to every entry. Availability
 * comes from one PopulateAvailabilities call to the catalog pipeline for this product. If the
 * caller excludes availability, every entry gets a None message instead.
 * PopulateProductDtoUnitOfMeasure later picks its unit from these entries, so this list must be
 * filled before that pipe runs.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Enums;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System.Collections.Generic;
    using Jalnotec.Common.Extensions;

    public sealed class PopulateProductDtoProductUnitOfMeasures : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly ICatalogPipeline catalogPipeline;
        private readonly ITranslationLocalizer translationLocalizer;

        public PopulateProductDtoProductUnitOfMeasures(ICatalogPipeline catalogPipeline, ITranslationLocalizer translationLocalizer)
        {
            this.catalogPipeline = catalogPipeline;
            this.translationLocalizer = translationLocalizer;
        }

        public int Order
        {
            get
            {
                return 1200;
            }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            // A product with a blank base unit of measure gets no entries, so the list keeps
            // whatever it held before and no availability is fetched.
            if (parameter.Product.UnitOfMeasure.IsBlank())
            {
                return result;
            }

            // The base unit is appended ahead of the alternate units.
            result.ProductDto.ProductUnitOfMeasures.Add(new ProductUnitOfMeasureDto(parameter.Product, this.translationLocalizer));
            result.ProductDto.ProductUnitOfMeasures.AddRange(parameter.Product.ProductUnitOfMeasures.Select(o => new ProductUnitOfMeasureDto(o, this.translationLocalizer)));

            if (!parameter.ExcludeAvailability)
            {
                PopulateAvailabilitiesResult populateAvailabilitiesResult = catalogPipeline.PopulateAvailabilities(new PopulateAvailabilitiesParameter(SiteContext.Current, GetProductAvailabilityParameterDtos(parameter, result), parameter.GetProductSettingsResult));
                if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
                {
                    // A failed availability call ends the pipe with the failure copied onto
                    // result; the entries added above stay in the list.
                    return PipelineHelper.CopyResult(result, populateAvailabilitiesResult);
                }

                // If the response has no entry for this product, the entries keep whatever
                // Availability their constructor gave them.
                if (populateAvailabilitiesResult.PopulateAvailabilitiesDtos.TryGetValue(parameter.Product.Id, out PopulateAvailabilitiesDto populateAvailabilitiesDto))
                {
                    PopulateProductUnitOfMeasureAvailabilityDtos(result.ProductDto.ProductUnitOfMeasures, populateAvailabilitiesDto.UnitOfMeasureAvailabilityDtos);
                }
            }
            else
            {
                result.ProductDto.ProductUnitOfMeasures.ForEach(o => o.Availability = new AvailabilityDto { MessageType = AvailabilityMessageType.None });
            }

            return result;
        }

        /// <summary>
        /// Builds a one-item request that pairs the product with the DTO's QtyOnHand as its
        /// available quantity.
        /// </summary>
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

        private static void PopulateProductUnitOfMeasureAvailabilityDtos(List<ProductUnitOfMeasureDto> productUnitOfMeasureDtos, Dictionary<System.Guid, AvailabilityDto> unitOfMeasureAvailabilityDtos)
        {
            // Matches entries by ProductUnitOfMeasureId. Entries with no match, including every
            // entry when the map is empty, get a None message rather than staying unset.
            foreach (ProductUnitOfMeasureDto productUnitOfMeasure in productUnitOfMeasureDtos)
            {
                if (unitOfMeasureAvailabilityDtos.TryGetValue(productUnitOfMeasure.ProductUnitOfMeasureId, out AvailabilityDto availabilityDto))
                {
                    productUnitOfMeasure.Availability = availabilityDto;
                }
                else
                {
                    productUnitOfMeasure.Availability = new AvailabilityDto
                    {
                        MessageType = AvailabilityMessageType.None
                    };
                }
            }
        }
    }
}
