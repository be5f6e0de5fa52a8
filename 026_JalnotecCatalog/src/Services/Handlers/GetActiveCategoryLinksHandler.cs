/*
 * Builds a nested, depth-limited tree of navigation links over the current website's active
 * categories, optionally rooted beneath a given start category. Execute resolves the start
 * category, then GetActiveCategoryLinks sorts the root categories and hands each one to
 * BuildCategoryLinkList. That method recurses through the helper's category dictionary and grows
 * baseLink one URL segment per level, so each link's URL and selection test see the full path.
 * Categories with no products are dropped together with their whole subtree. A missing search
 * index becomes an error result only when custom errors are enabled; otherwise it is rethrown.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    using Jalnotec.Catalog.Services.Handlers.Helpers;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Mvc;

    [DependencyName("GetActiveCategoryLinksHandler")]
    public class GetActiveCategoryLinksHandler : HandlerBase<GetActiveCategoryLinksParameter, GetActiveCategoryLinksResult>
    {
        protected readonly ICategoryHelper CategoryHelper;
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly CatalogGeneralSettings CatalogGeneralSettings;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;


        public ICategoryUtilities CategoryUtilities { get; set; }

        public GetActiveCategoryLinksHandler(ICategoryHelper categoryHelper, ICategoryUtilities categoryUtilities, IEntityTranslationService entityTranslationService, CatalogGeneralSettings catalogGeneralSettings, ICatalogPathBuilder catalogPathBuilder)
        {
            this.CategoryHelper = categoryHelper;
            this.CategoryUtilities = categoryUtilities;
            this.EntityTranslationService = entityTranslationService;
            this.CatalogGeneralSettings = catalogGeneralSettings;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetActiveCategoryLinksResult Execute(IUnitOfWork unitOfWork, GetActiveCategoryLinksParameter parameter, GetActiveCategoryLinksResult result)
        {
            try
            {
                // Set before any work so that a result leaving through the exception path holds an
                // empty collection rather than whatever it carried in.
                result.NavLinks = new List<NavLinkDto>().AsReadOnly();

                // An explicit MaxDepth is used as given; otherwise the menu depth setting applies,
                // capped at 3. For example, a setting of 5 gives 3 and a setting of 2 gives 2.
                int maxDepth = parameter.MaxDepth ?? Math.Min(this.CatalogGeneralSettings.CategoryMenuDepth, 3);
                Category starCategory = null;

                if (parameter.StartCategoryId.HasValue)
                {
                    // Loaded without tracking and with custom properties expanded; only its Id and
                    // URL segment sequence are used further down.
                    starCategory = unitOfWork.GetRepository<Category>().GetTableAsNoTracking().Expand(o => o.CustomProperties).FirstOrDefault(o => o.Id == parameter.StartCategoryId.Value);
                    if (starCategory == null)
                    {
                        // An unknown start id throws ArgumentException, which the catch below does
                        // not handle, so it leaves Execute.
                        throw new ArgumentException("Category not found.");
                    }
                }

                var menu = this.GetActiveCategoryLinks(unitOfWork, parameter.SelectedLink, parameter.OnlySelectedLink, maxDepth, starCategory);

                result.ResultCode = ResultCode.Success;
                result.NavLinks = menu.AsReadOnly();
            }
            catch (SearchIndexNotFoundException ex)
            {
                if (!HttpContext.Current.IsCustomErrorEnabled)
                {
                    throw;
                }

                // This path returns without calling NextHandler, so later handlers in the chain do
                // not run.
                return this.CreateErrorServiceResult(result, SubCode.IndexNotExists, ex.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns an empty list when there is no current website; otherwise one top-level link per
        /// root category that has products.
        /// </summary>
        protected virtual List<NavLinkDto> GetActiveCategoryLinks(IUnitOfWork unitOfWork, string selectedLink, bool onlySelectedLink, int maxDepth, Category startCategory = null)
        {
            var result = new List<NavLinkDto>();

            var currentWebsite = SiteContext.Current.WebsiteDto;
            if (currentWebsite == null)
            {
                return result;
            }

            // Computed once and passed down every recursive call, so each product count uses the
            // same customer filter.
            var customerProductInclude = this.CategoryHelper.GetCustomerProductInclude(unitOfWork);
            var categoryRepository = unitOfWork.GetTypedRepository<ICategoryRepository>();

            // Without a start category the roots are the website's base categories; with one they
            // are its direct active subcategories.
            var rootCategories = startCategory == null
                                     ? categoryRepository.GetActiveBaseCategories(currentWebsite.Id)
                                     : categoryRepository.GetActiveSubCategories(startCategory.Id);
            // Ordered by SortOrder, with ties broken by ShortDescription; subcategories use the
            // same ordering further down.
            var categoryList = rootCategories.OrderBy(c => c.SortOrder).ThenBy(o => o.ShortDescription).ToList();

            foreach (var category in categoryList)
            {
                // With a start category, every link path is prefixed by that category's segment
                // sequence, so the URLs stay full catalog paths.
                var baseLink = startCategory == null ? string.Empty : this.CatalogPathBuilder.GetUrlSegmentSequence(startCategory);

                this.BuildCategoryLinkList(unitOfWork, currentWebsite.Id, category, result, baseLink, selectedLink, onlySelectedLink, maxDepth, 0, customerProductInclude);
            }

            return result;
        }

        /// <summary>
        /// currentDepth counts levels from 1, because roots are passed 0 and it is incremented
        /// first. With maxDepth 3, roots sit at depth 1 and grandchildren at depth 3, and their
        /// children stop at depth 4. A maxDepth of 0 yields no links at all.
        /// </summary>
        protected virtual void BuildCategoryLinkList(IUnitOfWork unitOfWork, Guid currentWebsiteId, Category category, IList<NavLinkDto> navLinks, string baseLink, string selectedLink, bool onlySelectedLink, int maxDepth, int currentDepth, bool? customerProductInclude)
        {
            currentDepth++;

            if (currentDepth > maxDepth)
            {
                return;
            }

            // A category with a product count of zero is skipped before its link is built, so none
            // of its subcategories are visited either.
            if (this.CategoryHelper.CategoryProductCount(unitOfWork, currentWebsiteId, category.Id, customerProductInclude) == 0)
            {
                return;
            }

            var urlSegment = this.EntityTranslationService.TranslateProperty(category, o => o.UrlSegment);
            // The segments accumulate per level. For example, "" plus "tools" gives "tools", and
            // then "tools" plus "drills" gives "tools/drills".
            baseLink = baseLink.IsBlank() ? urlSegment : baseLink + "/" + urlSegment;

            // IsSelected is a prefix test against the accumulated path. A selectedLink of
            // "tools/drills/cordless" marks both "tools" and "tools/drills" as selected.
            var navLinkDto = new NavLinkDto
                                 {
                                     LinkText = this.EntityTranslationService.TranslateProperty(category, o => o.ShortDescription),
                                     IsSelected = selectedLink != null && selectedLink.StartsWith(baseLink),
                                     IsFeatured = category.IsFeatured,
                                     NavLinks = null,
                                     Url = this.CatalogPathBuilder.MakeCatalogUrlPath(baseLink),
                                     SmallImagePath = category.SmallImagePath,
                                     AltText = this.GetImageAltText(category),
                                     CategoryId = category.Id,
                                     Category = category
                                 };

            HandlerBase.CopyCustomPropertiesToResult(category, navLinkDto);

            // Added before descending, so each parent precedes its children and the link stays in
            // the list even when its children are not expanded.
            navLinks.Add(navLinkDto);

            // When onlySelectedLink is set, every visited link is kept, but only links on the
            // selected path are expanded. A null selectedLink therefore yields just the first
            // level.
            if (onlySelectedLink && (selectedLink == null || !selectedLink.StartsWith(baseLink)))
            {
                return;
            }

            // A category missing from the dictionary leaves subCategories null, which the next
            // check treats the same as having no children.
            this.CategoryHelper.GetCategoryDictionary(unitOfWork).TryGetValue(category.Id, out var subCategories);

            // Leaf links return here with NavLinks still null rather than an empty list; the Web
            // API mapper relies on that null check.
            if (subCategories == null || !subCategories.Any())
            {
                return;
            }

            if (navLinkDto.NavLinks == null)
            {
                navLinkDto.NavLinks = new List<NavLinkDto>();
            }

            var subCategoryList = subCategories.OrderBy(sc => sc.SortOrder).ThenBy(o => o.ShortDescription).ToList();
            foreach (var subCategory in subCategoryList)
            {
                // The children are written into this link's own NavLinks and receive the already
                // incremented depth.
                this.BuildCategoryLinkList(unitOfWork, currentWebsiteId, subCategory, navLinkDto.NavLinks, baseLink, selectedLink, onlySelectedLink, maxDepth, currentDepth, customerProductInclude);
            }
        }

        /// <summary>
        /// Falls back to the translated ShortDescription when the translated alt text is blank.
        /// </summary>
        public virtual string GetImageAltText(Category category)
        {
            var altText = this.EntityTranslationService.TranslateProperty(category, o => o.ImageAltText);
            return !altText.IsBlank() ? altText : this.EntityTranslationService.TranslateProperty(category, o => o.ShortDescription);
        }
    }
}
