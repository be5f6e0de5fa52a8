/*
 * Fills each styled child DTO with its attribute types and their values, but only when the
 * parameter asks for attribute values. Execute loads a child's values through GetAttributeValues.
 * It takes sort orders from the passed category or, without one, from GetCategoryAttributeTypes.
 * It then groups the values under type DTOs and sorts both levels. GetIncludeAttributes turns the
 * comma-separated IncludeAttributes text into the flags that Execute and GetAttributeValues check.
 * When the website-specific attributes setting is on, both queries read SiteContext.Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.EqualityComparers;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Search;
using Jalnotec.Core.Plugins.Collections;
using Jalnotec.Core.Plugins.HttpCollection;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Services.Handlers.Search;
using Jalnotec.WebFramework.Search;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    public sealed class PopulateAttributeValues : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly SearchGeneralSettings searchGeneralSettings;

        
        public PopulateAttributeValues(Lazy<ITranslationLocalizer> translationLocalizer, SearchGeneralSettings searchGeneralSettings)
        {
            this.translationLocalizer = translationLocalizer;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public int Order => 1600;
        
        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!parameter.GetAttributeValues)
            {
                return result;
            }

            // Children without a matching DTO in StyledChildrenDtos are skipped, and so are
            // children that have no attribute values.
            foreach (var styledChildren in result.StyledChildren)
            {
                var styledChildrenDto = result.StyledChildrenDtos.FirstOrDefault(o => o.ProductId == styledChildren.Id);
                if (styledChildrenDto == null)
                {
                    continue;
                }
                
                var attributeValues = this.GetAttributeValues(unitOfWork, parameter, styledChildrenDto.ProductId);
                if (!attributeValues.Any())
                {
                    continue;
                }
                
                var attributeTypeIds = attributeValues.Select(o => o.AttributeTypeId).Distinct().ToList();
                // Without a category, sort orders come from the active categories that hold the
                // product, kept to the types this child has values for. With a category, all of
                // that category's active types are used, even types the child lacks. The query is
                // ordered by SortOrder, so a type listed in two categories resolves to its lowest
                // SortOrder through the FirstOrDefault below.
                var categoryAttributeTypes = parameter.Category == null
                    ? this.GetCategoryAttributeTypes(unitOfWork, parameter, styledChildrenDto.ProductId).WhereContains(o => o.AttributeTypeId, attributeTypeIds).Select(o => new { o.AttributeTypeId, o.SortOrder }).ToList()
                    : parameter.Category.CategoryAttributeTypes.Where(o => o.IsActive).Select(o => new { o.AttributeTypeId, o.SortOrder }).ToList();

                // True only when a category is passed and IncludeAttributes lacks NotFromCategory
                // in any letter case. In that case, types that the category does not list are
                // dropped.
                bool shouldOnlyShowAttributesFromPassedCategoryId = parameter.Category != null && !this.GetIncludeAttributes(parameter).Contains("NotFromCategory", StringComparer.OrdinalIgnoreCase);

                foreach (var attributeValue in attributeValues)
                {
                    var attributeValueDto = new AttributeValueDto(attributeValue, this.translationLocalizer.Value);
                    
                    // A type DTO is created once per type. Later values of the same type, and
                    // values of types already on the DTO, are only appended to it.
                    var attributeTypeDto = styledChildrenDto.AttributeTypes.FirstOrDefault(a => a.Id == attributeValue.AttributeTypeId);                    
                    if (attributeTypeDto == null)
                    {
                        attributeTypeDto = new AttributeTypeDto(attributeValue.AttributeType, this.translationLocalizer.Value);
                        var categoryAttributeType = categoryAttributeTypes.FirstOrDefault(ca => ca.AttributeTypeId == attributeValue.AttributeTypeId);
                        // Skipping here leaves the type off the DTO, so every later value of the
                        // same type repeats this check and is dropped as well.
                        if (categoryAttributeType == null && shouldOnlyShowAttributesFromPassedCategoryId)
                        {
                            continue;
                        }

                        // When the category does not list the type, the value's sort order is used
                        // instead. Values arrive ordered by SortOrder, so this is the first value
                        // met for the type.
                        attributeTypeDto.SortOrder = categoryAttributeType?.SortOrder ?? attributeValueDto.SortOrder;
                        styledChildrenDto.AttributeTypes.Add(attributeTypeDto);
                    }

                    attributeTypeDto.AttributeValues.Add(attributeValueDto);
                }

                // Types listed by the category come first, then the rest, each group ordered by
                // SortOrder and then Label. Example: A in the category with SortOrder 5, B outside
                // it with 1, and C in it with 2 gives C, A, B.
                styledChildrenDto.AttributeTypes = styledChildrenDto.AttributeTypes.OrderByDescending(o => categoryAttributeTypes.Any(p => p.AttributeTypeId == o.Id)).ThenBy(o => o.SortOrder).ThenBy(o => o.Label).ToList();

                // After sorting, type sort orders are rewritten as positions 0, 1, 2 and so on, so
                // the category's sort order values do not survive on the DTO.
                int attributeTypeSortOrder = 0;
                foreach (var attributeTypeDto in styledChildrenDto.AttributeTypes)
                {
                    attributeTypeDto.AttributeValues = attributeTypeDto.AttributeValues.OrderBy(o => o.SortOrder).ThenBy(o => o.ValueDisplay).ToList();
                    attributeTypeDto.SortOrder = attributeTypeSortOrder;
                    attributeTypeSortOrder++;
                }
            }

            return result;
        }
        
        internal ICollection<AttributeValue> GetAttributeValues(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, Guid productId)
        {
            // Loads the active values of active types that are linked to the product, together
            // with their type and without change tracking.
            var query = unitOfWork.GetRepository<AttributeValue>()
                .GetTableAsNoTracking()
                .Include(o => o.AttributeType)
                .Where(o => o.IsActive)
                .Where(o => o.AttributeType.IsActive)
                .Where(o => o.Products.Any(p => p.Id == productId));
            
            // Each named flag adds a further filter, so the flags combine with AND. For example,
            // Facets,Comparable keeps only types that are both filters and comparable.
            var includeAttributes = this.GetIncludeAttributes(parameter);
            if (includeAttributes.Contains("Facets", StringComparer.OrdinalIgnoreCase))
            {
                query = query.Where(o => o.AttributeType.IsFilter);
            }

            if (includeAttributes.Contains("Comparable", StringComparer.OrdinalIgnoreCase))
            {
                query = query.Where(o => o.AttributeType.IsComparable);
            }

            if (includeAttributes.Contains("IncludeOnProduct", StringComparer.OrdinalIgnoreCase))
            {
                query = query.Where(o => o.AttributeType.IncludeOnProduct);
            }
            
            // Keeps only types that belong to at least one category of the current website.
            if (this.searchGeneralSettings.WebsiteSpecificAttributes)
            {
                query = query.Where(o => o.AttributeType.CategoryAttributeTypes.Any(x => x.Category.WebsiteId == SiteContext.Current.WebsiteDto.Id));
            }
            
            return query.OrderBy(o => o.SortOrder).ToList();
        }

        internal ICollection<string> GetIncludeAttributes(PopulateProductStylesParameter parameter)
        {
            // The text is split on commas and empty entries are removed, but entries are not
            // trimmed. So "Facets, Comparable" yields " Comparable", which none of the checks
            // match.
            return parameter.IncludeAttributes.IsBlank()
                ? new List<string>()
                : parameter.IncludeAttributes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        internal IQueryable<CategoryAttributeType> GetCategoryAttributeTypes(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, Guid productId)
        {
            // Returns a query rather than a list, so Execute can narrow it before ToList runs it.
            IQueryable<Category> query = unitOfWork.GetRepository<Category>()
                .GetTable()
                .Where(o => o.Products.Any(p => p.Id == productId))
                .Include(o => o.CategoryAttributeTypes);
            
            if (this.searchGeneralSettings.WebsiteSpecificAttributes)
            {
                query = query.Where(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id);
            }

            // A category counts as active from ActivateOn until DeactivateOn, and a null
            // DeactivateOn never ends it. Only active category attribute types are flattened out,
            // ordered by SortOrder.
            return query.Where(o => o.ActivateOn <= DateTimeProvider.Current.Now
                && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                .SelectMany(o => o.CategoryAttributeTypes).Where(p => p.IsActive).OrderBy(p => p.SortOrder);
        }
    }
}
