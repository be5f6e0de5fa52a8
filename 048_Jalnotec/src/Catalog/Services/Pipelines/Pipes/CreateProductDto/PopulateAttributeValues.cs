/*
 * Groups a product's attribute values under attribute type DTOs on the product DTO, orders the
 * types and values, and renumbers the types' sort orders. Execute loads the values through
 * GetAttributeValues. That method filters by active flags, by the comma-separated
 * IncludeAttributes options parsed by GetIncludeAttributes and, when website-specific attributes
 * are on, by the current website. Type sort orders come from the parameter's category when one is
 * given; otherwise they come from GetCategoryAttributeTypes, which collects the active attribute
 * types of the product's currently active categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateAttributeValues : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        /// <summary>
        /// Decides whether both attribute values and categories are limited to the current website.
        /// </summary>
        private readonly SearchGeneralSettings searchGeneralSettings;

        public PopulateAttributeValues(Lazy<ITranslationLocalizer> translationLocalizer, SearchGeneralSettings searchGeneralSettings)
        {
            this.translationLocalizer = translationLocalizer;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public int Order => 1700;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetAttributeValues)
            {
                return result;
            }

            var attributeValues = GetAttributeValues(unitOfWork, parameter);
            if (!attributeValues.Any())
            {
                return result;
            }

            // The distinct type IDs limit the category lookup below to types this product actually
            // has values for.
            var attributeTypeIds = attributeValues.Select(o => o.AttributeTypeId).Distinct().ToList();
            // With a category given, all of that category's active types are used, not just those
            // in attributeTypeIds. Types without values still never get a DTO, because DTOs are
            // created only from values.
            var categoryAttributeTypes = parameter.Category != null
                ? parameter.Category.CategoryAttributeTypes.Where(o => o.IsActive).Select(o => new { o.AttributeTypeId, o.SortOrder }).ToList()
                : GetCategoryAttributeTypes(unitOfWork, parameter).WhereContains(o => o.AttributeTypeId, attributeTypeIds).Select(o => new { o.AttributeTypeId, o.SortOrder }).ToList();
            // True only when a category is given and the NotFromCategory option is absent (matched
            // case-insensitively); types missing from the category are then skipped.
            var addAttributesFromCategoryOnly = parameter.Category != null && !GetIncludeAttributes(parameter).Contains("NotFromCategory", StringComparer.OrdinalIgnoreCase);

            foreach (var attributeValue in attributeValues)
            {
                var attributeValueDto = new AttributeValueDto(attributeValue, translationLocalizer.Value);

                // The list may already hold this type, so a value joins an existing DTO with the
                // same ID instead of creating a second one.
                var attributeTypeDto = result.ProductDto.AttributeTypes.FirstOrDefault(a => a.Id == attributeValue.AttributeTypeId);
                if (attributeTypeDto == null)
                {
                    attributeTypeDto = new AttributeTypeDto(attributeValue.AttributeType, translationLocalizer.Value);
                    var attributeTypeInCategory = categoryAttributeTypes.FirstOrDefault(ca => ca.AttributeTypeId == attributeValue.AttributeTypeId);
                    // Skipping here drops every value of that type, because no DTO is added and
                    // each later value of the type reaches this check again.
                    if (attributeTypeInCategory == null && addAttributesFromCategoryOnly)
                    {
                        continue;
                    }

                    // A type outside the category takes the sort order of its first value. Values
                    // arrive sorted by SortOrder, so that value has the lowest one; for example,
                    // values with sort orders 3 and 7 give the type 3.
                    attributeTypeDto.SortOrder = attributeTypeInCategory?.SortOrder ?? attributeValueDto.SortOrder;
                    result.ProductDto.AttributeTypes.Add(attributeTypeDto);
                }

                attributeTypeDto.AttributeValues.Add(attributeValueDto);
            }

            // Types found among the category types come first, since true sorts ahead of false in
            // descending order; then come sort order and label. For example, a category type with
            // sort order 9 still precedes a non-category type with sort order 1.
            result.ProductDto.AttributeTypes = result.ProductDto.AttributeTypes.OrderByDescending(o => categoryAttributeTypes.Any(p => p.AttributeTypeId == o.Id)).ThenBy(o => o.SortOrder).ThenBy(o => o.Label).ToList();

            // After ordering, type sort orders are overwritten with positions 0, 1, 2 and so on,
            // so they no longer hold category or value sort orders.
            var sort = 0;
            foreach (var attributeTypeDto in result.ProductDto.AttributeTypes)
            {
                // Values within a type are ordered by their own sort order, with ties broken by
                // display text.
                var attributeValueDtos = attributeTypeDto.AttributeValues.OrderBy(o => o.SortOrder).ThenBy(o => o.ValueDisplay).ToList();
                attributeTypeDto.AttributeValues = attributeValueDtos;
                attributeTypeDto.SortOrder = sort;
                sort++;
            }

            return result;
        }

        internal ICollection<AttributeValue> GetAttributeValues(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter)
        {
            // The query runs without tracking and loads each value's type. It keeps only active
            // values of active types that are linked to this product.
            var attributeValues = unitOfWork.GetRepository<AttributeValue>().GetTableAsNoTracking().Include(o => o.AttributeType).Where(o => o.IsActive).Where(o => o.AttributeType.IsActive).Where(o => o.Products.Any(p => p.Id == parameter.Product.Id));

            var includeAttribute = GetIncludeAttributes(parameter);
            // Each option narrows the query further, so options combine as AND; for example,
            // Facets with Comparable keeps only types that are both filters and comparable.
            if (includeAttribute.Contains("Facets", StringComparer.OrdinalIgnoreCase))
            {
                attributeValues = attributeValues.Where(o => o.AttributeType.IsFilter);
            }

            if (includeAttribute.Contains("Comparable", StringComparer.OrdinalIgnoreCase))
            {
                attributeValues = attributeValues.Where(o => o.AttributeType.IsComparable);
            }

            if (includeAttribute.Contains("IncludeOnProduct", StringComparer.OrdinalIgnoreCase))
            {
                attributeValues = attributeValues.Where(o => o.AttributeType.IncludeOnProduct);
            }

            // A value is kept when its type is linked to at least one category of the current
            // website.
            if (searchGeneralSettings.WebsiteSpecificAttributes)
            {
                attributeValues = attributeValues.Where(o => o.AttributeType.CategoryAttributeTypes.Any(x => x.Category.WebsiteId == Core.Context.SiteContext.Current.WebsiteDto.Id));
            }

            // This sort is what lets Execute treat a type's first value as the one with the lowest
            // sort order.
            return attributeValues.OrderBy(o => o.SortOrder).ToList();
        }

        internal ICollection<string> GetIncludeAttributes(CreateProductDtoParameter parameter)
        {
            // Blank input gives an empty list, and doubled commas produce no empty entries.
            // Entries are not trimmed, so a space after a comma stays part of the next option.
            return parameter.IncludeAttributes.IsBlank() ? new List<string>() : parameter.IncludeAttributes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        internal IQueryable<CategoryAttributeType> GetCategoryAttributeTypes(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter)
        {
            // Starts from the categories that contain this product, read through GetTable rather
            // than the no-tracking table, and loads their attribute-type links.
            IQueryable<Category> categoryRepo = unitOfWork
                .GetRepository<Category>()
                .GetTable()
                .Where(o => o.Products.Any(p => p.Id == parameter.Product.Id))
                .Include(o => o.CategoryAttributeTypes);

            if (searchGeneralSettings.WebsiteSpecificAttributes)
            {
                categoryRepo = categoryRepo.Where(o => o.WebsiteId == Core.Context.SiteContext.Current.WebsiteDto.Id);
            }

            // A category counts when its activation time has passed and its deactivation time,
            // treated as never when null, is still ahead. The links of all such categories are
            // merged, kept only if active, and sorted by SortOrder, so one type can appear once
            // per category.
            return categoryRepo
                .Where(o => o.ActivateOn <= DateTimeProvider.Current.Now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                .SelectMany(o => o.CategoryAttributeTypes)
                .Where(p => p.IsActive)
                .OrderBy(p => p.SortOrder);
        }
    }
}
