/*
 * Builds the category navigation tree for GetCategoryCollection through five chained handlers with
 * Order values 500 to 900. Each handler writes one part of the shared result that the later ones
 * read: the depth limit, the optional start category, the base URL path, the list of root
 * categories, and finally the NavLink tree. A missing start category ends the chain early with a
 * not-found error. The tree is built recursively with translated category text, skipping
 * categories without products, and is cached per website, language and request shape except for
 * signed-in users and development hosts.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetCategoryCollectionHandler
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;
  using Jalnotec.Catalog.Services.Parameters;
  using Jalnotec.Catalog.Services.Results;
  using Jalnotec.Core.ApplicationDictionary;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Localization;
  using Jalnotec.Core.Plugins.Catalog;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.Providers;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.SystemSetting.Groups.Catalog;
  using Jalnotec.Core.Interfaces.Plugins.Caching;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos.Interfaces;
  using Jalnotec.WebFramework.Mvc;
  using Microsoft.Extensions.Hosting;

  [DependencyName("GetMaxDepth")]
  public sealed class GetMaxDepth : HandlerBase<GetCategoryCollectionParameter, GetCategoryCollectionResult>
  {
    private readonly CatalogGeneralSettings catalogGeneralSettings;

    public GetMaxDepth(CatalogGeneralSettings catalogGeneralSettings)
    {
      this.catalogGeneralSettings = catalogGeneralSettings;
    }

    public override int Order => 500;

    public override GetCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetCategoryCollectionParameter parameter, GetCategoryCollectionResult result)
    {
      // An explicit MaxDepth is used as given, while the setting is capped at 3; for example a
      // setting of 5 gives 3 and a setting of 2 gives 2.
      result.MaxDepth = parameter.MaxDepth ?? Math.Min(this.catalogGeneralSettings.CategoryMenuDepth, 3);
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }

  [DependencyName("GetStartCategory")]
  public sealed class GetStartCategory : HandlerBase<GetCategoryCollectionParameter, GetCategoryCollectionResult>
  {
    private readonly Lazy<ICategoryUtilities> categoryUtilities;

    public GetStartCategory(Lazy<ICategoryUtilities> categoryUtilities)
    {
      this.categoryUtilities = categoryUtilities;
    }

    public override int Order => 600;

    public override GetCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetCategoryCollectionParameter parameter, GetCategoryCollectionResult result)
    {
      if (!parameter.StartCategoryId.HasValue)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      // Only categories in the active website dictionary count, so an inactive or unknown id
      // returns the not-found error without calling the next handler.
      if (!this.categoryUtilities.Value.GetActiveWebsiteCategoryDictionary().TryGetValue(parameter.StartCategoryId.Value, out var category))
      {
        return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, string.Format(MessageProvider.Current.Not_Found, "Category"));
      }

      result.StartCategory = category;

      // This catches a dictionary entry whose key exists but whose value is null.
      if (result.StartCategory == null)
      {
        return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, string.Format(MessageProvider.Current.Not_Found, "Category"));
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }

  [DependencyName("GetBaseLink")]
  public sealed class GetBaseLink : HandlerBase<GetCategoryCollectionParameter, GetCategoryCollectionResult>
  {
    private readonly Lazy<ICatalogPathBuilder> catalogPathBuilder;

    public GetBaseLink(Lazy<ICatalogPathBuilder> catalogPathBuilder)
    {
      this.catalogPathBuilder = catalogPathBuilder;
    }

    public override int Order => 700;

    public override GetCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetCategoryCollectionParameter parameter, GetCategoryCollectionResult result)
    {
      // Without a start category the tree starts at the root, so the base path is empty.
      result.BaseLink = result.StartCategory == null ? string.Empty : this.catalogPathBuilder.Value.GetUrlSegmentSequence(result.StartCategory);

      if (parameter.IncludeStartCategory.GetValueOrDefault() && result.StartCategory != null)
      {
        // When the start category itself appears in the tree, its own segment is dropped here
        // because BuildCategoryNavLinks appends it again; "a/b/c" becomes "a/b", while "c" or "/c"
        // becomes empty.
        int lastSlash = result.BaseLink.LastIndexOf("/");
        if (lastSlash > 0)
        {
          result.BaseLink = result.BaseLink.Substring(0, lastSlash).TrimEnd('/');
        }
        else
        {
          result.BaseLink = string.Empty;
        }
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }

  [DependencyName("GetCategories")]
  public sealed class GetCategories : HandlerBase<GetCategoryCollectionParameter, GetCategoryCollectionResult>
  {
    private readonly ICategoryUtilities categoryUtilities;

    public GetCategories(ICategoryUtilities categoryUtilities)
    {
      this.categoryUtilities = categoryUtilities;
    }

    public override int Order => 800;

    public override GetCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetCategoryCollectionParameter parameter, GetCategoryCollectionResult result)
    {
      // The start category alone when it is to be included, its active children when it is not, or
      // all active base categories when there is no start category.
      result.Categories = result.StartCategory != null ?
        parameter.IncludeStartCategory.HasValue && parameter.IncludeStartCategory.Value ?
        this.GetCategoryAsList(result.StartCategory.Id) : this.GetActiveSubCategories(result.StartCategory.Id) : this.GetActiveBaseCategories();

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }

    private IList<ICategory> GetCategoryAsList(Guid categoryId)
    {
      this.categoryUtilities.GetActiveWebsiteCategoryDictionary().TryGetValue(categoryId, out var category);

      if (category != null)
      {
        return new List<ICategory> { category };
      }

      return new List<ICategory>();
    }

    internal IList<ICategory> GetActiveBaseCategories()
    {
      return this.categoryUtilities.GetActiveWebsiteBaseCategoryDictionary().Values.ToList();
    }

    internal IList<ICategory> GetActiveSubCategories(Guid categoryId)
    {
      // A category with no entry in the parent-to-children dictionary yields an empty list instead
      // of null.
      this.categoryUtilities.GetParentIdToSubCategoryDictionary().TryGetValue(categoryId, out var categories);

      return categories ?? new List<ICategory>();
    }
  }

  [DependencyName("CreateCategoryNavLinks")]
  public sealed class CreateCategoryNavLinks : HandlerBase<GetCategoryCollectionParameter, GetCategoryCollectionResult>
  {
    private readonly ICatalogPathBuilder catalogPathBuilder;
    private readonly ICategoryUtilities categoryUtilities;
    private readonly IEntityTranslationService entityTranslationService;
    private readonly IEntityDefinitionProvider entityDefinitionProvider;
    private readonly ICacheManager cacheManager;
    private readonly IHostEnvironment hostEnvironment;

    /// <summary>
    /// Filled by each GetNavLinkDtos call and read by CopyCustomPropertiesToResult, so nav links
    /// must only be created after that call has set it.
    /// </summary>
    private Dictionary<string, PropertyDefinitionDto> propertyDefinitionDtos;

    public CreateCategoryNavLinks(ICatalogPathBuilder catalogPathBuilder, ICategoryUtilities categoryUtilities, IEntityTranslationService entityTranslationService, IEntityDefinitionProvider entityDefinitionProvider,
      ICacheManager cacheManager, IHostEnvironment hostEnvironment)
    {
      this.catalogPathBuilder = catalogPathBuilder;
      this.categoryUtilities = categoryUtilities;
      this.entityTranslationService = entityTranslationService;
      this.entityDefinitionProvider = entityDefinitionProvider;
      this.cacheManager = cacheManager;
      this.hostEnvironment = hostEnvironment;
    }

    public override int Order => 900;

    public override GetCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetCategoryCollectionParameter parameter, GetCategoryCollectionResult result)
    {
      var siteContext = SiteContext.Current;

      // The key joins website id, language id, include flag, start category id and depth, so each
      // combination is cached separately.
      string cacheKeyCurrent = $"{siteContext.WebsiteDto.Id.ToString()}{siteContext.LanguageDto.Id.ToString()}{parameter.IncludeStartCategory}{parameter.StartCategoryId}{result.MaxDepth}{nameof(NavLinkDto)}";

      // Development hosts and requests with a user profile always rebuild the tree; everyone else
      // shares the cached tree for 15 minutes.
      result.NavLinks = hostEnvironment.IsDevelopment() || siteContext.UserProfileDto != null ? this.GetNavLinkDtos(siteContext, parameter, result) : this.cacheManager.GetOrAdd(cacheKeyCurrent, () => this.GetNavLinkDtos(siteContext, parameter, result), TimeSpan.FromMinutes(15));

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }

    private ReadOnlyCollection<NavLinkDto> GetNavLinkDtos(ISiteContext siteContext, GetCategoryCollectionParameter parameter, GetCategoryCollectionResult result)
    {
      // Custom property definitions for Category, visible to the given role, are keyed by
      // lower-cased name so property lookups ignore case.
      this.propertyDefinitionDtos = this.entityDefinitionProvider.GetByNameForRoles("Category", new List<string> { "BRARETIA_StoreFrontApi" })?.Properties?.Where(o => o.IsCustomProperty).ToDictionary(o => o.Name.ToLowerInvariant(), o => o);
      var navLinkDtos = new List<NavLinkDto>();

      // Including the start category adds a level because it takes depth 1 itself; MaxDepth 2 then
      // yields start category, children and grandchildren.
      int maxDepth = parameter.IncludeStartCategory.GetValueOrDefault() && result.StartCategory != null ? result.MaxDepth + 1 : result.MaxDepth;

      // Roots are ordered by SortOrder, with ties broken by ShortDescription, and each becomes a
      // top-level nav link.
      foreach (var category in result.Categories.OrderBy(c => c.SortOrder).ThenBy(o => o.ShortDescription))
      {
        this.BuildCategoryNavLinks(siteContext, category, navLinkDtos, result.BaseLink, maxDepth, 0);
      }

      return navLinkDtos.AsReadOnly();
    }

    internal void BuildCategoryNavLinks(ISiteContext siteContext, ICategory category, IList<NavLinkDto> navLinkDtos, string baseLink, int maxDepth, int currentDepth)
    {
      // currentDepth counts the level this category occupies, starting at 1 for roots.
      currentDepth++;
      if (currentDepth > maxDepth)
      {
        return;
      }

      // A category with no products is dropped together with its whole subtree.
      if (this.categoryUtilities.GetCategoryProductCount(category.Id) == 0)
      {
        return;
      }

      var categoryEntity = new Category
      {
        Id = category.Id,
        ShortDescription = category.ShortDescription,
        ImageAltText = category.ImageAltText,
        UrlSegment = category.UrlSegment
      };

      // The translation runs on a temporary Category entity, and the translated text and URL
      // segment are then written back onto the passed category.
      this.entityTranslationService.Translate(categoryEntity, category.Id, typeof(Category), siteContext.LanguageDto);
      category.ShortDescription = categoryEntity.ShortDescription;
      category.ImageAltText = categoryEntity.ImageAltText;
      category.UrlSegment = categoryEntity.UrlSegment;
      // Segments join with a slash, so base "a/b" and segment "c" give "a/b/c", and an empty base
      // gives just "c".
      baseLink = baseLink.IsBlank() ? category.UrlSegment : baseLink + "/" + category.UrlSegment;

      var navLinkDto = this.CreateNavLinkDto(category, baseLink);
      navLinkDtos.Add(navLinkDto);

      // At the last allowed level the link is a leaf and its NavLinks stay null.
      if (currentDepth == maxDepth)
      {
        return;
      }

      var categories = this.GetActiveSubCategories(category.Id);
      // NavLinks is a list only when children exist; it can still end up empty when every child
      // has no products.
      if (categories.Any())
      {
        navLinkDto.NavLinks = new List<NavLinkDto>();
      }

      foreach (var subcategory in categories.OrderBy(sc => sc.SortOrder).ThenBy(o => o.ShortDescription))
      {
        this.BuildCategoryNavLinks(siteContext, subcategory, navLinkDto.NavLinks, baseLink, maxDepth, currentDepth);
      }
    }

    internal ICollection<ICategory> GetActiveSubCategories(Guid categoryId)
    {
      this.categoryUtilities.GetParentIdToSubCategoryDictionary().TryGetValue(categoryId, out var categories);
      return categories ?? new List<ICategory>();
    }

    internal NavLinkDto CreateNavLinkDto(ICategory category, string baseLink)
    {
      var navLinkDto = new NavLinkDto
      {
        LinkText = category.ShortDescription,
        IsFeatured = category.IsFeatured,
        NavLinks = null,
        Url = this.catalogPathBuilder.MakeCatalogUrlPath(baseLink),
        SmallImagePath = category.SmallImagePath,
        AltText = category.ImageAltText,
        CategoryId = category.Id,
        Category = category
      };

      // Blank alt text falls back to the category's link text.
      navLinkDto.AltText = navLinkDto.AltText.IsBlank() ? navLinkDto.LinkText : navLinkDto.AltText;

      this.CopyCustomPropertiesToResult(category, navLinkDto);

      return navLinkDto;
    }

    private void CopyCustomPropertiesToResult(ICategory category, Jalnotec.Data.Entities.Dtos.Interfaces.IPropertiesDictionary result)
    {
      foreach (var property in category.CustomProperties)
      {
        // Only custom properties whose definition exists and has CanView set are copied, stored
        // under the property's original name.
        this.propertyDefinitionDtos.TryGetValue(property.Name.ToLowerInvariant(), out var propertyDefinitionDto);
        if (propertyDefinitionDto != null && propertyDefinitionDto.CanView)
        {
          result.Properties[property.Name] = property.Value;
        }
      }
    }
  }
}
