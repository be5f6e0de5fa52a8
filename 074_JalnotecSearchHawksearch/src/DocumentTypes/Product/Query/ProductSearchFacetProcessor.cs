/*
 * Turns raw facet hits from the search index, each a pair of an encoded key string and a hit
 * count, into facet DTOs for attribute types, categories, plain strings, id-and-name values and
 * price ranges. Each Process method reads keys in its own layout, cutting GUIDs out by fixed
 * 36-character slices or splitting on the character with code 254. Hits whose count or key does
 * not fit are skipped. Keys that carry a website GUID are kept only when it matches the current
 * site's website. Attribute facets also take their sort order from category data, lose restricted
 * style-child products and are merged per value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using System.Web;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query
{
    public class ProductSearchFacetProcessor : IProductSearchFacetProcessor
    {
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IUnitOfWork UnitOfWork;

        public ProductSearchFacetProcessor(IPerRequestCacheManager perRequestCacheManager, IUnitOfWorkFactory unitOfWorkFactory)
        {
            PerRequestCacheManager = perRequestCacheManager;
            // The unit of work is fetched once here, and every database read made by this instance
            // goes through it.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Same as the three-argument overload, with restrictToCategory false, so attribute types
        /// not linked to the category are kept.
        /// </summary>
        public virtual List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId)
        {
            return ProcessAttributeTypeFacets(hits, categoryId, false);
        }

        public virtual List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId, bool restrictToCategory)
        {
            var results = new List<AttributeTypeFacetDto>();

            // Null or empty input returns an empty list without touching the database.
            if (hits is null || !hits.Any())
            {
                return results;
            }

            // Format - "attrValueGuid<^>value<^>sortOrder<^>attrTypeGuid<^>attrTypeName<^>sortOrder<^>isStyled<^>styleChildId<^>styleParentId"
            foreach (var hit in hits)
            {
                var facet = hit.Item1;
                if (string.IsNullOrWhiteSpace(facet) || string.IsNullOrEmpty(facet.Substring(0, 36)))
                {
                    continue;
                }

                // Fields are split on the character with code 254. A key is accepted with 7 to 9
                // fields; the eighth and ninth fields, style child and style parent, are optional.
                var values = facet.Split(Convert.ToChar(254));
                var count = values.Length;
                // Only keys whose seventh field is exactly "1" become facets.
                if (count < 7 || count > 9 || values[6] != "1")
                {
                    continue;
                }

                // A 72-character first field is a website GUID followed by the attribute value
                // GUID, so the first 36 characters and the rest are parsed separately. Any other
                // length is parsed as the value GUID alone.
                var hasWebsiteId = values[0].Length == 72;
                var websiteId = hasWebsiteId ? Guid.Parse(values[0].Substring(0, 36)) : Guid.Empty;
                var attributeValueGuid = hasWebsiteId ? Guid.Parse(values[0].Substring(36)) : Guid.Parse(values[0]);
                var attributeValue = values[1];
                var attributeValueSortOrder = int.Parse(values[2]);
                var attributeGuid = Guid.Parse(values[3]);
                var attributeName = values[4];
                var attributeSortOrder = int.Parse(values[5]);
                // A missing or blank eighth or ninth field yields null instead of a GUID.
                var styleChildId = values.Length >= 8 && values[7].IsNotBlank()
                    ? Guid.Parse(values[7])
                    : (Guid?)null;
                var styleParentId = values.Length >= 9 && values[8].IsNotBlank()
                    ? Guid.Parse(values[8])
                    : (Guid?)null;

                // Keys without a website GUID apply to every site; keys tagged for another website
                // are dropped.
                if (hasWebsiteId && websiteId != SiteContext.Current.WebsiteDto.Id)
                {
                    continue;
                }

                // One DTO is kept per attribute type GUID, so its name and sort order come from
                // the first hit seen for that type.
                var attributeTypeDto = results.FirstOrDefault(a => a.AttributeTypeId == attributeGuid);

                if (attributeTypeDto is null)
                {
                    attributeTypeDto = new AttributeTypeFacetDto
                    {
                        AttributeTypeId = attributeGuid,
                        // it is encoded in the index
                        Name = HttpUtility.HtmlDecode(attributeName),
                        Sort = attributeSortOrder,
                        AttributeValueFacets = new List<AttributeValueFacetDto>(),
                    };

                    results.Add(attributeTypeDto);
                }

                // skip the value if it already exists
                if (attributeTypeDto.AttributeValueFacets.Exists(o => o.AttributeValueId == attributeValueGuid &&
                                                                      o.SortOrder == attributeValueSortOrder &&
                                                                      o.StyleParentId == styleParentId &&
                                                                      o.StyleChildId == styleChildId))
                {
                    continue;
                }

                attributeTypeDto.AttributeValueFacets.Add(new AttributeValueFacetDto
                {
                    AttributeValueId = attributeValueGuid,
                    StyleParentId = styleParentId,
                    StyleChildId = styleChildId,
                    Value = HttpUtility.HtmlDecode(attributeValue),
                    Count = (int)hit.Item2,
                    SortOrder = attributeValueSortOrder
                });
            }

            // Without a category, attribute types keep the sort order found in the index and are
            // not filtered by category.
            if (categoryId != null)
            {
                // sort the attribute types
                var attrTypeIds = results.Select(o => o.AttributeTypeId).ToList();
                // Reads the active category rows for the attribute types found above as plain id
                // and sort-order pairs, without change tracking.
                var categoryAttibuteTypes = UnitOfWork.GetRepository<CategoryAttributeType>()
                    .GetTableAsNoTracking()
                    .Where(o => o.CategoryId == categoryId.Value)
                    .Where(o => o.IsActive)
                    .WhereContains(o => o.AttributeTypeId, attrTypeIds)
                    .Select(o => new
                    {
                        o.AttributeTypeId,
                        o.SortOrder
                    }).ToList();

                // apply the categoryAttributeType sorting to the attributeTypeDtos
                foreach (var categoryAttributeType in categoryAttibuteTypes.Join(results,
                    categoryAttributeType => categoryAttributeType.AttributeTypeId,
                    attributeTypeDto => attributeTypeDto.AttributeTypeId,
                    (categoryAttributeType, attributeTypeDto) => new { categoryAttributeType, attributeTypeDto }))
                {
                    // A category row overrides the index sort. For example, a type indexed with
                    // sort 5 but linked to the category with SortOrder 2 ends up with Sort 2.
                    // Types without a row keep their index value.
                    categoryAttributeType.attributeTypeDto.Sort = categoryAttributeType.categoryAttributeType.SortOrder;
                }

                // handle the scenario where a category does not have an attribute type assigned but the Hawksearch facet is set to restrict to category.
                if (restrictToCategory)
                {
                    // Keeps only attribute types that have an active row for this category.
                    results = results.Where(o => categoryAttibuteTypes.Any(p => p.AttributeTypeId == o.AttributeTypeId)).ToList();
                }
            }

            // Collects the product ids of every style-child value, so restriction only needs
            // checking when at least one exists.
            var productIds = results.SelectMany(o => o.AttributeValueFacets).Where(o => o.StyleChildId != null).Select(o => o.StyleChildId.Value).ToList();

            if (productIds.Any())
            {
                var products = UnitOfWork.GetRepository<Jalnotec.Data.Entities.Product>()
                    .GetTableAsNoTracking()
                    .WhereContains(o => o.Id, productIds)
                    .ToList();

                // Restrictions are worked out for the current bill-to and ship-to, from the loaded
                // product entities.
                var restrictedProductIds = DependencyLocator.Current.GetInstance<IProductUtilities>().GetRestrictedProductIds(products, SiteContext.Current.BillTo, SiteContext.Current.ShipTo);
                if (restrictedProductIds.Any())
                {
                    foreach (var attributeTypeFacetDto in results)
                    {
                        // Entries are grouped per attribute value, so that a restricted child's
                        // count can come off the entry with no style child for the same value.
                        var attributeValues = attributeTypeFacetDto.AttributeValueFacets
                            .GroupBy(o => o.AttributeValueId)
                            .ToDictionary(o => o.Key, o => o);
                        var filteredAttributes = new List<AttributeValueFacetDto>();
                        foreach (var facets in attributeValues)
                        {
                            // The first entry without a style child acts as the parent total for
                            // this value.
                            var parentFacet = facets.Value.FirstOrDefault(o => o.StyleChildId == null);
                            foreach (var facet in facets.Value)
                            {
                                if (facet.StyleChildId != null && restrictedProductIds.Contains(facet.StyleChildId.Value))
                                {
                                    if (parentFacet is null)
                                    {
                                        // A restricted child with no parent entry is dropped, and
                                        // there is no count to reduce.
                                        continue;
                                    }

                                    // For example, a parent count of 5 with a restricted child of
                                    // count 2 leaves the parent at 3; the child itself is not
                                    // kept.
                                    parentFacet.Count -= facet.Count;
                                }
                                else
                                {
                                    filteredAttributes.Add(facet);
                                }
                            }

                            // A parent brought below 1 is removed, so values whose products are
                            // all restricted disappear. A null parent leaves the comparison false.
                            if (parentFacet?.Count < 1)
                            {
                                filteredAttributes.Remove(parentFacet);
                            }
                        }

                        attributeTypeFacetDto.AttributeValueFacets = filteredAttributes;
                    }

                    // Attribute types left with no values after filtering are removed.
                    results = results.Where(o => o.AttributeValueFacets.Any()).ToList();
                }
            }

            foreach (var productFacet in results)
            {
                // Entries for the same value, text and sort order are merged into one DTO without
                // style ids. Only entries with no style parent add to Count; for example, counts 4
                // (no parent) and 3 (with parent) merge to 4.
                productFacet.AttributeValueFacets = productFacet.AttributeValueFacets.GroupBy(o => new
                {
                    o.AttributeValueId,
                    o.Value,
                    o.SortOrder
                }).Select(o => new AttributeValueFacetDto
                {
                    AttributeValueId = o.Key.AttributeValueId,
                    Value = o.Key.Value,
                    SortOrder = o.Key.SortOrder,
                    Count = o.Where(p => p.StyleParentId is null).Select(a => a.Count).Sum()
                }).ToList();
            }


            return results;
        }


        public virtual List<CategoryFacetDto> ProcessCategoryFacets(List<Tuple<string, long>> hits, Guid? selectedCategory)
        {
            var categoryFacets = new List<CategoryFacetDto>();

            // Format - "catGuid" + "websiteGuid" + "name"
            var websiteDto = SiteContext.Current.WebsiteDto;
            // Each key is a 36-character category GUID, a 36-character website GUID, then the
            // HTML-encoded short description.
            foreach (var group in hits)
            {
                var count = group.Item2;

                // Hits with zero or negative counts never become facets.
                if (count <= 0)
                {
                    continue;
                }

                var productGroupId = group.Item1;

                // A key shorter than 72 characters stops the loop, and the facets gathered so far
                // are returned.
                if (productGroupId.Length < 72)
                {
                    return categoryFacets;
                }

                var websideIdAsString = productGroupId.Substring(36, 36);
                var websiteId = Guid.Parse(websideIdAsString);

                // Other websites' categories are skipped, and so is a category already added, so
                // the first hit for a category sets its count.
                if (websiteDto.Id != websiteId || categoryFacets.Any(o => o.CategoryId == Guid.Parse(productGroupId.Substring(0, 36))))
                {
                    continue;
                }

                var categoryGuid = Guid.Parse(productGroupId.Substring(0, 36));
                var categoryDecodedShortDescription = productGroupId.Substring(72);

                categoryFacets.Add(new CategoryFacetDto
                {
                    CategoryId = categoryGuid,

                    // it is encoded in the index
                    ShortDescription = HttpUtility.HtmlDecode(categoryDecodedShortDescription),

                    Count = (int)count,

                    Selected = selectedCategory == categoryGuid
                });
            }

            return categoryFacets;
        }

        public virtual List<GenericFacetDto> ProcessStringFacets(List<Tuple<string, long>> hits)
        {
            var stringFacets = new List<GenericFacetDto>();

            // Format - "string"
            foreach (var hit in hits)
            {
                var count = hit.Item2;

                if (count <= 0)
                {
                    continue;
                }

                var stringValue = hit.Item1;

                // Empty strings are skipped; every string facet gets Guid.Empty as its id.
                if (stringValue.Length == 0)
                {
                    continue;
                }

                stringFacets.Add(new GenericFacetDto { Id = Guid.Empty, Name = stringValue, Count = (int)count });
            }

            return stringFacets;
        }

        public virtual List<GenericFacetDto> ProcessGenericFacets(List<Tuple<string, long>> hits)
        {
            var stringFacets = new List<GenericFacetDto>();
            // Format - "description_guid"
            foreach (var hit in hits)
            {
                var count = hit.Item2;

                if (count <= 0)
                {
                    continue;
                }

                var stringValue = hit.Item1;

                // Keys shorter than one GUID cannot hold an id and are skipped.
                if (stringValue.Length < 36)
                {
                    continue;
                }

                Guid facetId;
                string facetName;
                var sortOrder = 0;

                // Without the 254 separator, the last 36 characters are the GUID and the name is
                // the second half of what precedes it.
                if (stringValue.IndexOf(Convert.ToChar(254)) == -1)
                {
                    facetId = Guid.Parse(stringValue.Substring(stringValue.Length - 36, 36));
                    // For example, "RedRed" followed by a GUID is 42 characters long, so
                    // nameLength is 3 and the name is "Red".
                    var nameLength = (stringValue.Length - 36) / 2;
                    facetName = stringValue.Substring(nameLength, nameLength);
                }
                else
                {
                    // The separated form needs at least four fields: the name is the second field,
                    // the GUID the third and the sort order the fourth.
                    var values = stringValue.Split(Convert.ToChar(254))?.ToList() ?? new List<string>();
                    // A separated key with fewer than four fields or a third field that is not a
                    // GUID is skipped, not thrown on.
                    if (values.Count < 4 || !Guid.TryParse(values[2], out facetId))
                    {
                        continue;
                    }

                    facetName = values[1];
                    // should never be empty as this is being assigned on the build
                    sortOrder = !string.IsNullOrEmpty(values[3]) ? int.Parse(values[3]) : 0;
                }

                stringFacets.Add(new GenericFacetDto { Id = facetId, Name = facetName, Count = (int)count, SortOrder = sortOrder });
            }

            return stringFacets;
        }

        public virtual PriceRangeDto ProcessPriceRangeFacets(List<Tuple<string, long>> hits, int maximumHits)
        {
            // Format - "Min-Max, Min-Max, Min-Max"
            var priceRange = new PriceRangeDto
            {
                PriceFacets = new List<PriceFacetDto>()
            };

            foreach (var group in hits)
            {
                // Each key is the lower bound of a price bucket as an integer; blank or
                // non-integer keys are ignored.
                var productGroup = group.Item1;
                var count = group.Item2;
                if (!productGroup.IsBlank() && int.TryParse(productGroup, out var rangeMin))
                {
                    var rangeMax = 0;

                    if (rangeMin > 0)
                    {
                        // The upper bound adds the bound's leading power of ten. For example, 250
                        // gives Log10 2.39, truncated to 2, so 100 is added for a maximum of 350;
                        // 7 gives 7 + 1 = 8.
                        rangeMax = rangeMin + (int)Math.Pow(10, (int)Math.Log10(rangeMin));
                    }
                    else if (rangeMin == 0)
                    {
                        // A zero minimum gets a fixed maximum of 10, and a negative minimum keeps
                        // a maximum of 0.
                        rangeMax = 10;
                    }

                    var priceFacet = new PriceFacetDto
                    {
                        Count = (int)count,
                        MinimumPrice = rangeMin,
                        MaximumPrice = rangeMax
                    };

                    priceRange.PriceFacets.Add(priceFacet);
                }
            }

            // Buckets are ordered by lower bound whatever order the hits came in.
            priceRange.PriceFacets = priceRange.PriceFacets.OrderBy(pf => pf.MinimumPrice).ToList();
            // The overall minimum and maximum are filled in only when the range's Count reaches
            // maximumHits; otherwise they stay at their defaults.
            if (priceRange.Count < maximumHits)
            {
                return priceRange;
            }

            // The overall bounds span from the smallest bucket minimum to the largest bucket
            // maximum, for example 0 to 350 for buckets 0–10 and 250–350.
            priceRange.MinimumPrice = priceRange.PriceFacets.Min(pf => pf.MinimumPrice);
            priceRange.MaximumPrice = priceRange.PriceFacets.Max(pf => pf.MaximumPrice);

            return priceRange;
        }
    }
}
