/*
 * Fills result.SubCategories with the child categories of the page's category when the parameter
 * asks for them. It takes them from a parent-to-children dictionary and queries the repository for
 * active subcategories when the parent is not in it. It then keeps only the children that have
 * products, or that have products for the brand on brand pages. The kept children are sorted by
 * SortOrder and then ShortDescription, and stored as a read-only list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler;

    /// <summary>
    /// Populates the SubCategories property in the <see cref="GetCatalogPageResult" />.
    /// </summary>
    [DependencyName("PopulateSubCategories")]
    public sealed class PopulateSubCategories :
        HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
    {
        private readonly Lazy<ICategoryUtilities> categoryUtilities;

        public PopulateSubCategories(Lazy<ICategoryUtilities> categoryUtilities)
        {
            this.categoryUtilities = categoryUtilities;
        }

        public override int Order => 700;

        public override GetCatalogPageResult Execute(
            IUnitOfWork unitOfWork,
            GetCatalogPageParameter parameter,
            GetCatalogPageResult result)
        {
            // If subcategories were not requested or no category was resolved, SubCategories is
            // left untouched.
            if (!parameter.GetSubCategories
                || result.Category == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // This map from parent id to child categories comes from the category utilities. It is
            // consulted before the database is used.
            var parentIdToSubCategoryDictionary = this.categoryUtilities.Value.GetParentIdToSubCategoryDictionary();
            
            if (parentIdToSubCategoryDictionary.TryGetValue(result.Category.Id, out var subCategoryDtos))
            {
                result.SubCategories = subCategoryDtos;
            }
            else
            {
                // The repository's active subcategories are used when the parent has no entry in
                // the map.
                var subCategoryDtosFromRepository = unitOfWork.GetTypedRepository<ICategoryRepository>().GetActiveSubCategories(result.Category.Id)
                    .ToList().Cast<ICategory>().ToList();

                result.SubCategories = subCategoryDtosFromRepository;
            }

            if (result.Brand == null)
            {
                // The Where and ToList build a new list, so the list taken from the map is not
                // filtered or reordered in place. Children whose product count is 0 are dropped.
                result.SubCategories =
                    result.SubCategories.Where(
                            o => this.categoryUtilities.Value.GetCategoryProductCount(o.Id) != 0)
                        .OrderBy(o => o.SortOrder)
                        .ThenBy(o => o.ShortDescription)
                        .ToList().AsReadOnly();
            }
            else
            {
                // On a brand page, a child is kept only when BrandCategoryHasProducts is true for
                // that brand and child.
                result.SubCategories =
                    result.SubCategories.Where(
                            o => this.categoryUtilities.Value.BrandCategoryHasProducts(o.Id, result.Brand.Id))
                        .OrderBy(o => o.SortOrder)
                        .ThenBy(o => o.ShortDescription)
                        .ToList().AsReadOnly();
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
