namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;

    public sealed class PopulateSpecifications : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private readonly Lazy<IObjectToObjectMapper> objectToObjectMapper;

        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        public PopulateSpecifications(Lazy<IObjectToObjectMapper> objectToObjectMapper, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.translationLocalizer = translationLocalizer;
        }

        public int Order => 1400;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!parameter.GetSpecifications)
            {
                return result;
            }

            foreach (var product in result.StyledChildren)
            {
                // This is a linear search over the DTOs; a child with no DTO, such as a
                // discontinued one without stock, is skipped.
                var styledProductDto = result.StyledChildrenDtos.FirstOrDefault(o => o.ProductId == product.Id);
                if (styledProductDto == null)
                {
                    continue;
                }

                foreach (var specification in product.Specifications.Where(o => o.IsActive))
                {
                    // Set on the shared mapper before every Map call so that HTML content is
                    // included in the mapped DTO; the flag stays set on the mapper afterwards.
                    this.objectToObjectMapper.Value.PopulateHtmlContent = true;
                    var specificationDto = this.objectToObjectMapper.Value.Map<Specification, SpecificationDto>(specification);

                    // A specification with blank HTML content adds nothing, so it is neither
                    // translated nor added.
                    if (specificationDto.HtmlContent.IsBlank())
                    {
                        continue;
                    }

                    // Both strings go through TranslateLabel using the entity's own values rather
                    // than the mapped ones.
                    specificationDto.NameDisplay = this.translationLocalizer.Value.TranslateLabel(specification.Name);
                    specificationDto.Description = this.translationLocalizer.Value.TranslateLabel(specification.Description);
                    styledProductDto.Specifications.Add(specificationDto);
                }
            }

            return result;
        }
    }
}
