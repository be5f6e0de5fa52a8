/*
 * Fills localized display names for each attribute type and each of its value facets in the search
 * result. It also marks the facets whose ids the caller requested. Nothing is done when there are
 * no attribute types, or when facets are to be hidden until a category is selected.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Dates;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PerformProductSearch
{
    public sealed class TranslateAttributes : IPipe<PerformProductSearchParameter, PerformProductSearchResult>
    {
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        public TranslateAttributes(Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.translationLocalizer = translationLocalizer;
        }

        public int Order => 400;

        public PerformProductSearchResult Execute(IUnitOfWork unitOfWork, PerformProductSearchParameter parameter, PerformProductSearchResult result)
        {
            // The null-conditional also covers a missing ProductSearchResult, and Any skips an
            // empty list, so the lazy localizer is not created in these cases.
            if (result.ProductSearchResult?.AttributeTypeDtos == null || !result.ProductSearchResult.AttributeTypeDtos.Any() || parameter.HideFacetsUntilCategorySelected)
                return result;
            foreach (var attributeTypeDto in result.ProductSearchResult.AttributeTypeDtos)
            {
                // The Lazy localizer is created on the first Value access and the same instance is
                // reused for every attribute and value after that.
                attributeTypeDto.NameDisplay = this.translationLocalizer.Value.Translate(TranslationDictionarySource.Attribute, attributeTypeDto.Name);
                foreach (var facetDto in attributeTypeDto.AttributeValueFacets)
                {
                    facetDto.ValueDisplay = this.translationLocalizer.Value.Translate(TranslationDictionarySource.AttributeValue, facetDto.Value);
                    // Ids are compared in their ToString form, so requested values must be
                    // formatted the same way to match. When no ids were requested, Selected keeps
                    // the value the search result gave it.
                    if (parameter.ProductSearchParameter.AttributeValueIds != null)
                        facetDto.Selected = parameter.ProductSearchParameter.AttributeValueIds.Contains(facetDto.AttributeValueId.ToString());
                }
            }
            return result;
        }
    }
}
