/*
 * Maps the product's active specifications to DTOs with HTML content enabled, translates their
 * names and descriptions, and adds to the product DTO only those whose HTML content is not blank.
 * Both the mapper and the localizer are resolved lazily, so neither is created when specifications
 * are not requested or none are active.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateSpecifications : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly Lazy<IObjectToObjectMapper> objectToObjectMapper;
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        public PopulateSpecifications(Lazy<IObjectToObjectMapper> objectToObjectMapper, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.translationLocalizer = translationLocalizer;
        }

        public int Order => 1900;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetSpecifications)
            {
                return result;
            }

            foreach (var specification in parameter.Product.Specifications.Where(o => o.IsActive))
            {
                // The flag is set on each pass before mapping, because HtmlContent must be filled
                // for the blank check below.
                objectToObjectMapper.Value.PopulateHtmlContent = true;
                var specificationDto = objectToObjectMapper.Value.Map<Specification, SpecificationDto>(specification);

                // A specification with blank HTML content is left out entirely, even if it has a
                // name or description.
                if (!specificationDto.HtmlContent.IsBlank())
                {
                    // Translation runs only for kept specifications and overwrites whatever the
                    // mapper put in NameDisplay and Description.
                    specificationDto.NameDisplay = translationLocalizer.Value.TranslateLabel(specification.Name);
                    specificationDto.Description = translationLocalizer.Value.TranslateLabel(specification.Description);

                    result.ProductDto.Specifications.Add(specificationDto);
                }
            }

            return result;
        }
    }
}
