/*
 * Turns raw search facet hits, each a pair of an encoded key string and a hit count, into facet
 * DTOs for attribute types, categories, plain strings, generic id/name items and price buckets.
 * Each Process method parses its own key layout independently. The attribute method also filters
 * by the current website, can re-sort and restrict by category through the unit of work, and, when
 * nested document interaction is off, removes style child values for the product ids returned by
 * GetRestrictedProductIds before merging counts per value. SiteContext.Current must be populated,
 * since the attribute and category methods read the website and customer from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query
{
    using System.Linq.Expressions;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Data.Extensions;

    public class ProductSearchFacetProcessor : IProductSearchFacetProcessor, IDependency
    {
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly SearchGeneralSettings SearchGeneralSettings;

        public ProductSearchFacetProcessor(
            IPerRequestCacheManager perRequestCacheManager,
            IUnitOfWorkFactory unitOfWorkFactory,
            SearchGeneralSettings searchGeneralSettings)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            // The unit of work is obtained once here, so every query this instance runs goes
            // through the same unit of work for its whole lifetime.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.SearchGeneralSettings = searchGeneralSettings;
        }

        public virtual List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(
            List<Tuple<string, long>> hits,
            Guid? categoryId)
        {
            // Keeps every attribute type found in the hits; a category only overrides sort orders
            // and never removes types.
            return this.ProcessAttributeTypeFacets(hits, categoryId, false);
        }

        /// <summary>
        /// Builds one AttributeTypeFacetDto per attribute type from the hits, then applies the
        /// category sort and restriction, the style child filtering and a final per-value merge, in
        /// that order, because the merge discards the style ids the filtering needs.
        /// </summary>
        public virtual List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(
            List<Tuple<string, long>> hits,
            Guid? categoryId,
            bool restrictToCategory)
        {
            var result = new List<AttributeTypeFacetDto>();
            // Null or empty input yields an empty list before any database access.
            if (hits == null || !hits.Any())
            {
                return result;
            }

            foreach (var hit in hits)
            {
                var key = hit.Item1;
                if (string.IsNullOrWhiteSpace(key) || string.IsNullOrEmpty(key.Substring(0, 36)))
                {
                    continue;
                }

                // Fields are separated by character 254: 0 value id (optionally with a website id
                // in front), 1 value text, 2 value sort order, 3 attribute type id, 4 type name, 5
                // type sort order, 6 a flag that must be "1", 7 optional style child id and 8
                // optional style parent id.
                var keyResult = key.Split(Convert.ToChar(254));
                var length = keyResult.Length;

                // Only keys with seven to nine fields and the flag set to "1" are used; other keys
                // are silently skipped.
                if (length < 7 || length > 9 || keyResult[6] != "1")
                {
                    continue;
                }

                // A 72-character first field is two 36-character GUID strings, the website id
                // followed by the value id; any other length is parsed as the value id alone.
                var hasSiteInId = keyResult[0].Length == 72;

                var corporateId = hasSiteInId
                    ? Guid.Parse(keyResult[0].Substring(0, 36))
                    : Guid.Empty;

                var attributeValueGuid = hasSiteInId
                    ? Guid.Parse(keyResult[0].Substring(36))
                    : Guid.Parse(keyResult[0]);

                var attributeValue = keyResult[1];
                var attributeValueSortOrder = int.Parse(keyResult[2]);
                var attributeGuid = Guid.Parse(keyResult[3]);
                var attributeName = keyResult[4];
                var attributeSortOrder = int.Parse(keyResult[5]);
                var styleChildId = keyResult.Length >= 8 && keyResult[7].IsNotBlank()
                    ? Guid.Parse(keyResult[7])
                    : (Guid?)null;
                var styleParentId = keyResult.Length >= 9 && keyResult[8].IsNotBlank()
                    ? Guid.Parse(keyResult[8])
                    : (Guid?)null;

                // Values tagged with another website are dropped, while untagged values apply to
                // every site.
                if (hasSiteInId && corporateId != SiteContext.Current.WebsiteDto.Id)
                {
                    continue;
                }

                // The first hit for an attribute type fixes its decoded name and sort order; later
                // hits for the same type only add values.
                var attributeTypeDto = result.FirstOrDefault(a => a.AttributeTypeId == attributeGuid);
                if (attributeTypeDto == null)
                {
                    attributeTypeDto = new AttributeTypeFacetDto
                    {
                        AttributeTypeId = attributeGuid,
                        Name = System.Web.HttpUtility.HtmlDecode(attributeName),
                        SortOrder = attributeSortOrder,
                        AttributeValueFacets = new List<AttributeValueFacetDto>()
                    };
                    result.Add(attributeTypeDto);
                }

                // A hit matching an existing value on id, sort order, style parent and style child
                // is ignored, so the first count seen for that combination is kept.
                if (!attributeTypeDto.AttributeValueFacets.Exists(
                    o => o.AttributeValueId == attributeValueGuid && o.SortOrder == attributeValueSortOrder
                    && o.StyleParentId == styleParentId && o.StyleChildId == styleChildId))
                {
                    attributeTypeDto.AttributeValueFacets.Add(new AttributeValueFacetDto
                    {
                        AttributeValueId = attributeValueGuid,
                        StyleParentId = styleParentId,
                        StyleChildId = styleChildId,
                        Value = System.Web.HttpUtility.HtmlDecode(attributeValue),
                        Count = (int)hit.Item2,
                        SortOrder = attributeValueSortOrder
                    });
                }
            }

            if (categoryId != null)
            {
                // Only attribute types already present in the result are looked up, and only
                // active category links are read.
                var attributeTypeIds = result.Select(o => o.AttributeTypeId).ToList();
                var categoryAttibuteTypes = this.UnitOfWork.GetRepository<CategoryAttributeType>()
                    .GetTableAsNoTracking()
                    .Where(o => o.CategoryId == categoryId.Value)
                    .Where(o => o.IsActive)
                    .WhereContains(o => o.AttributeTypeId, attributeTypeIds)
                    .Select(o => new { o.AttributeTypeId, o.SortOrder })
                    .ToList();
                // Types without an active link to the category keep the sort order from their hit
                // key.
                foreach (var attributeTypeDto in categoryAttibuteTypes
                    .Join(result, o => o.AttributeTypeId, o => o.AttributeTypeId, (o, p) => new { categoryAttributeType = o, attributeTypeDto = p }))
                {
                    attributeTypeDto.attributeTypeDto.SortOrder = attributeTypeDto.categoryAttributeType.SortOrder;
                }

                // With restriction on, types that have no active link to the category are removed
                // entirely.
                if (restrictToCategory)
                {
                    result = result.Where(o => categoryAttibuteTypes.Any(p => p.AttributeTypeId == o.AttributeTypeId)).ToList();
                }
            }

            if (!this.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
            {
                // Style child ids are product ids; they are collected so the products can be
                // loaded and passed to the restriction check.
                var attributeValueIds = result.SelectMany(o => o.AttributeValueFacets)
                        .Where(o => o.StyleChildId.HasValue)
                        .Select(o => o.StyleChildId.Value).ToList();

                if (attributeValueIds.Any())
                {
                    var productsMatchingAttributeValueIds = this.UnitOfWork.GetRepository<Jalnotec.Data.Entities.Product>().GetTableAsNoTracking()
                        .WhereContains(o => o.Id, attributeValueIds).ToList();

                    var productIds = DependencyLocator.Current.GetInstance<IProductUtilities>()
                        .GetRestrictedProductIds(productsMatchingAttributeValueIds, SiteContext.Current.BillTo, SiteContext.Current.ShipTo, SiteContext.Current.UserProfileDto);

                    // When no product is restricted, every value, including style child entries,
                    // is left for the final merge.
                    if (productIds.Any())
                    {
                        foreach (var attributeType in result)
                        {
                            // Facets are grouped by value id so that each style child entry can be
                            // matched with the entry for the same value that has no style child.
                            var attributeValuesDict = attributeType.AttributeValueFacets.GroupBy(o => o.AttributeValueId)
                                .ToDictionary(o => o.Key, o => o.ToList());
                            var updatedAttributeValueFacets = new List<AttributeValueFacetDto>();

                            foreach (var attributeValue in attributeValuesDict)
                            {
                                // The entry without a style child holds the combined count, so
                                // removing a restricted child subtracts its count from it; for
                                // example 10 minus children of 4 and 6 leaves 0.
                                var parallelAttributeValue = attributeValue.Value.FirstOrDefault(o => !o.StyleChildId.HasValue);

                                foreach (var attributeValueFacet in attributeValue.Value)
                                {
                                    if (attributeValueFacet.StyleChildId.HasValue && productIds.Contains(attributeValueFacet.StyleChildId.Value))
                                    {
                                        if (parallelAttributeValue != null)
                                        {
                                            parallelAttributeValue.Count -= attributeValueFacet.Count;
                                        }

                                        // Facets for restricted style children are not copied,
                                        // which removes them from the value list.
                                        continue;
                                    }

                                    updatedAttributeValueFacets.Add(attributeValueFacet);
                                }

                                // A combined entry whose count drops below 1 is removed as well;
                                // when there is none, the comparison with null is false and
                                // nothing is removed.
                                if (parallelAttributeValue?.Count < 1)
                                {
                                    updatedAttributeValueFacets.Remove(parallelAttributeValue);
                                }
                            }

                            attributeType.AttributeValueFacets = updatedAttributeValueFacets;
                        }

                        // Attribute types left with no values are dropped, but only on this path
                        // where restricted products were found.
                        result = result.Where(o => o.AttributeValueFacets.Any()).ToList();
                    }
                }
            }

            foreach (var attributeType in result)
            {
                // Merges facets sharing id, text and sort order into one value and drops the style
                // ids; the count sums only entries without a style parent, so entries of 5 without
                // a parent and 3 with one give 5, and a value whose entries all have parents ends
                // with 0.
                attributeType.AttributeValueFacets = attributeType.AttributeValueFacets
                    .GroupBy(o => new { o.AttributeValueId, o.Value, o.SortOrder })
                    .Select(o => new AttributeValueFacetDto
                    {
                        AttributeValueId = o.Key.AttributeValueId,
                        Value = o.Key.Value,
                        SortOrder = o.Key.SortOrder,
                        Count = o.Where(p => !p.StyleParentId.HasValue).Select(a => a.Count).Sum()
                    }).ToList();
            }

            return result;
        }

        /// <summary>
        /// Category keys are a 36-character category id, a 36-character website id and then the
        /// description; only positive counts for the current website are kept, one facet per
        /// category.
        /// </summary>
        public virtual List<CategoryFacetDto> ProcessCategoryFacets(List<Tuple<string, long>> hits, Guid? selectedCategory)
        {
            var result = new List<CategoryFacetDto>();
            var siteData = SiteContext.Current.WebsiteDto;
            var categoryIds = new HashSet<Guid>();

            foreach (var hit in hits)
            {
                var count = hit.Item2;
                if (count <= 0)
                {
                    continue;
                }

                var key = hit.Item1;
                // A key shorter than 72 characters ends processing and returns only the categories
                // collected before it, rather than skipping that key.
                if (key.Length < 72)
                {
                    return result;
                }

                var websiteId = Guid.Parse(key.Substring(36, 36));
                if (siteData.Id != websiteId)
                {
                    continue;
                }

                var categoryId = Guid.Parse(key.Substring(0, 36));
                var description = key.Substring(72);

                // Repeated category ids keep the first description and count seen.
                if (categoryIds.Contains(categoryId))
                {
                    continue;
                }

                categoryIds.Add(categoryId);

                // Selected is true only when a selected category is given and equals this category
                // id.
                result.Add(new CategoryFacetDto
                {
                    CategoryId = categoryId,
                    ShortDescription = System.Web.HttpUtility.HtmlDecode(description),
                    Count = (int)count,
                    Selected = (selectedCategory.HasValue && selectedCategory.Value == categoryId)
                });
            }

            return result;
        }

        /// <summary>
        /// Uses the whole key as the facet name with an empty id, skipping non-positive counts and
        /// empty names; SortOrder keeps its default value.
        /// </summary>
        public virtual List<GenericFacetDto> ProcessStringFacets(List<Tuple<string, long>> hits)
        {
            var stringTypeResults = new List<GenericFacetDto>();

            foreach (var hit in hits)
            {
                var count = hit.Item2;
                if (count <= 0)
                {
                    continue;
                }

                var name = hit.Item1;

                if (name.Length == 0)
                {
                    continue;
                }

                stringTypeResults.Add(new GenericFacetDto
                {
                    Id = Guid.Empty,
                    Name = name,
                    Count = (int)count
                });
            }

            return stringTypeResults;
        }

        /// <summary>
        /// Reads id, name and sort order from keys in one of two layouts and skips non-positive
        /// counts and keys shorter than 36 characters.
        /// </summary>
        public virtual List<GenericFacetDto> ProcessGenericFacets(List<Tuple<string, long>> hits)
        {
            var stringTypeResults = new List<GenericFacetDto>();

            foreach (var hit in hits)
            {
                var count = hit.Item2;
                if (count <= 0)
                {
                    continue;
                }

                var key = hit.Item1;

                if (key.Length < 36)
                {
                    continue;
                }

                Guid id;
                string name;
                var sortOrder = 0;

                // Without separators, the last 36 characters are the id and the text before it is
                // split into two equal halves, of which the second becomes the name; a
                // 46-character key gives nameLength 5 and takes characters 5 to 9.
                if (key.IndexOf(Convert.ToChar(254)) == -1)
                {
                    id = Guid.Parse(key.Substring(key.Length - 36, 36));
                    var nameLength = (key.Length - 36) / 2;
                    name = key.Substring(nameLength, nameLength);
                }
                else
                {
                    // With separators, field 1 is the name, field 2 the id and field 3 the sort
                    // order; keys with fewer than four fields or an unparsable id are skipped.
                    var keys = key.Split(Convert.ToChar(254)).ToList() ?? new List<string>();
                    if (keys.Count < 4 || !Guid.TryParse(keys[2], out id))
                    {
                        continue;
                    }

                    name = keys[1];
                    // An empty sort order field becomes 0.
                    sortOrder = !string.IsNullOrEmpty(keys[3])
                        ? int.Parse(keys[3])
                        : 0;
                }

                stringTypeResults.Add(new GenericFacetDto
                {
                    Id = id,
                    Name = name,
                    Count = (int)count,
                    SortOrder = sortOrder
                });
            }

            return stringTypeResults;
        }

        /// <summary>
        /// Treats each integer key as the lower bound of a price bucket and derives the upper bound
        /// from its order of magnitude; blank or non-integer keys are skipped, and counts are kept
        /// even when zero.
        /// </summary>
        public virtual PriceRangeDto ProcessPriceRangeFacets(List<Tuple<string, long>> hits, int maximumHits)
        {
            var priceRange = new PriceRangeDto { PriceFacets = new List<PriceFacetDto>() };

            foreach (var hit in hits)
            {
                var key = hit.Item1;
                var count = hit.Item2;

                int decodedPrice;
                if (key.IsBlank() || !int.TryParse(key, out decodedPrice))
                {
                    continue;
                }

                var priceRangeMax = 0;

                if (decodedPrice > 0)
                {
                    // Adds one power of ten at the key's magnitude: 250 gives floor(log10 250) =
                    // 2, so the maximum is 250 + 100 = 350, and 7 gives 7 + 1 = 8.
                    priceRangeMax = decodedPrice + (int)Math.Pow(10, (int)Math.Log10(decodedPrice));
                }
                else if (decodedPrice == 0)
                {
                    // A zero key gets the bucket 0 to 10, while a negative key keeps a maximum of
                    // 0.
                    priceRangeMax = 10;
                }

                var priceFacet = new PriceFacetDto
                {
                    Count = (int)count,
                    MinimumAmount = decodedPrice,
                    MaximumAmount = priceRangeMax,
                };

                priceRange.PriceFacets.Add(priceFacet);
            }

            // Buckets are sorted ascending by lower bound.
            priceRange.PriceFacets = priceRange.PriceFacets.OrderBy(pf => pf.MinimumAmount).ToList();

            // The overall minimum and maximum are set only when the DTO's Count reaches
            // maximumHits; otherwise they are left unset.
            if (priceRange.Count >= maximumHits)
            {
                priceRange.MinimumPrice = priceRange.PriceFacets.Min(pf => pf.MinimumAmount);
                priceRange.MaximumPrice = priceRange.PriceFacets.Max(pf => pf.MaximumAmount);
            }

            return priceRange;
        }
    }
}
