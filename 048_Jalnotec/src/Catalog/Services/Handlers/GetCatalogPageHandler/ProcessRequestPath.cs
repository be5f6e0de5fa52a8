/*
 * Resolves a catalog request path into a category, a product and a breadcrumb trail on the
 * GetCatalogPageResult, as one handler in a chain that hands on to NextHandler. Execute lets paths
 * that are not catalog, product or brand paths pass straight through. For the rest, it splits the
 * decoded path into a queue of segments and drops the leading segments that belong to a brand.
 * ProcessUrlSegmentQueue then reads the remaining segments recursively: each segment except the
 * last must name a category under the previous one, and the last goes to ProcessFinalUrlSegment,
 * which tries a category first and then a product. RouteException and RestrictionException signal
 * failure and become error results, which stop the chain.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Web;
	using Jalnotec.Catalog.Services.Parameters;
	using Jalnotec.Catalog.Services.Pipelines;
	using Jalnotec.Catalog.Services.Pipelines.Parameters;
	using Jalnotec.Catalog.Services.Results;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Common.Logging;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Localization;
	using Jalnotec.Core.Localization;
	using Jalnotec.Core.Plugins.Catalog;
	using Jalnotec.Core.Plugins.EntityUtilities;
	using Jalnotec.Core.Plugins.Search;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.Services.Handlers;
	using Jalnotec.Core.Services.Results;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Entities.Dtos;
	using Jalnotec.Data.Entities.Dtos.Interfaces;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Repositories.Filters;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.WebFramework.Mvc;

	[DependencyName("ProcessRequestPath")]
	public sealed class ProcessRequestPath : HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
	{
		private readonly ICatalogPathBuilder catalogPathBuilder;
		/// <summary>
		/// The Lazy dependencies are created only on first .Value, so a request that never reaches
		/// product or category checks does not build them.
		/// </summary>
		private readonly Lazy<ICatalogPipeline> catalogPipeline;
		private readonly Lazy<ICategoryUtilities> categoryUtilities;
		private readonly Lazy<IEntityTranslationService> entityTranslationService;
		private readonly Lazy<IProductUtilities> productUtilities;
		private readonly Lazy<ITranslationLocalizer> translationLocalizer;
		private readonly ICatalogPathBuilder2 catalogPathBuilder2;

		public ProcessRequestPath(ICatalogPathBuilder catalogPathBuilder, Lazy<ICatalogPipeline> catalogPipeline, Lazy<ICategoryUtilities> categoryUtilities, Lazy<IEntityTranslationService> entityTranslationService, Lazy<IProductUtilities> productUtilities, Lazy<ITranslationLocalizer> translationLocalizer, ICatalogPathBuilder2 catalogPathBuilder2)
		{
			this.catalogPathBuilder = catalogPathBuilder;
			this.catalogPipeline = catalogPipeline;
			this.categoryUtilities = categoryUtilities;
			this.entityTranslationService = entityTranslationService;
			this.productUtilities = productUtilities;
			this.translationLocalizer = translationLocalizer;
			this.catalogPathBuilder2 = catalogPathBuilder2;
		}

		public override int Order => 600;

		public override GetCatalogPageResult Execute(IUnitOfWork unitOfWork, GetCatalogPageParameter parameter, GetCatalogPageResult result)
		{
			// A path that is none of catalog, product or brand is left unchanged for later
			// handlers.
			if (!catalogPathBuilder2.IsCatalogPath(parameter.Path)
				&& !catalogPathBuilder2.IsProductPath(parameter.Path)
				&& !catalogPathBuilder.IsBrandPath(parameter.Path))
			{
				return NextHandler.Execute(unitOfWork, parameter, result);
			}

			// All three repositories come from the same unit of work and travel together to every
			// lookup below.
			var repositories = new Repositories(
				unitOfWork.GetTypedRepository<ICategoryRepository>(),
				unitOfWork.GetTypedRepository<IProductRepository>(),
				unitOfWork.GetTypedRepository<ITranslationPropertyRepository>());

			// The trailing slash is trimmed before splitting, so "a/b/" yields the queue [a, b]
			// rather than ending with an empty segment.
			var urlSegmentQueue = new Queue<string>(this.GetRequestPath(parameter).TrimEnd('/').Split('/'));
			if (result.Brand != null)
			{
				if (urlSegmentQueue.Count > 1)
				{
					// With a brand set, one leading segment is dropped, but only when more than
					// one segment is left.
					urlSegmentQueue.Dequeue();
				}

				if (result.ProductLine != null)
				{
					// With a product line as well, one more segment is dropped. For "a/b/c" the
					// queue goes from [a,b,c] to [b,c] to [c], and c is handled as the final
					// segment.
					urlSegmentQueue.Dequeue();
					if (urlSegmentQueue.Count == 1)
					{
						var urlSegment = urlSegmentQueue.Dequeue();
						try
						{
							this.ProcessFinalUrlSegment(unitOfWork, repositories, SiteContext.Current.WebsiteDto.Id, result, urlSegment);
						}
						catch (RouteException)
						{
							// This branch does not go through ProcessUrlSegmentQueue, so the two
							// exceptions are mapped to error results here in the same way.
							this.CreateErrorServiceResult(result, SubCode.PathNotFound, "Invalid Route");
							return result;
						}
						catch (RestrictionException)
						{
							this.CreateErrorServiceResult(result, SubCode.PathNotFoundToCustomer, "Customer Product Restriction");
							return result;
						}
					}

					return NextHandler.Execute(unitOfWork, parameter, result);
				}

				// One more leading segment is dropped unless one of the valid catalog roots is
				// empty. An empty roots list also satisfies All.
				if (catalogPathBuilder.GetValidCatalogUrlRoots().All(root => root != string.Empty))
				{
					urlSegmentQueue.Dequeue();
				}
			}

			// The accumulated path starts empty, and the first segment becomes it unchanged.
			ProcessUrlSegmentQueue(unitOfWork, repositories, SiteContext.Current.WebsiteDto.Id, urlSegmentQueue, string.Empty, result);

			// Any error recorded during segment processing ends the chain and returns the error
			// result.
			if (result.ResultCode != ResultCode.Success)
			{
				return result;
			}

			return NextHandler.Execute(unitOfWork, parameter, result);
		}

		internal string GetRequestPath(GetCatalogPageParameter parameter)
		{
			// The path is URL-decoded before prefix removal, and a null decode result is treated
			// as empty.
			return this.catalogPathBuilder.RemoveUrlPathPrefixes(HttpUtility.UrlDecode(parameter.Path) ?? string.Empty);
		}

		internal void ProcessUrlSegmentQueue(IUnitOfWork unitOfWork, Repositories repositories, Guid websiteId, Queue<string> urlSegmentQueue, string path, GetCatalogPageResult result)
		{
			try
			{
				// An empty queue, or a blank segment below, means the path cannot be routed.
				if (urlSegmentQueue.Count < 1)
				{
					throw new RouteException();
				}

				var urlSegment = urlSegmentQueue.Dequeue();
				if (urlSegment.IsBlank())
				{
					throw new RouteException();
				}

				path = path.IsBlank() ? urlSegment : path + "/" + urlSegment;
				// Segments that still have others after them must resolve to a category. Each
				// found category becomes result.Category, which is the parent for the next lookup,
				// so the lookup descends one level per segment.
				if (urlSegmentQueue.Count > 0)
				{
					result.Category = this.GetCategory(repositories, websiteId, urlSegment, result);
					if (result.Category == null)
					{
						// When no category matches, the word "all" in any letter case is accepted
						// and adds a brand "Shop All Products" link. result.Category stays null,
						// so the next segment is looked up among base categories.
						if (urlSegment.ToLower() == "all")
						{
							result.BreadCrumb.Add(this.CreateBrandCategoryNavLinkDto(result.Brand));
						}
						else
						{
							throw new RouteException();
						}
					}
					else
					{
						result.BreadCrumb.Add(this.CreateCategoryNavLinkDto(result.Category, false, result.Brand));
					}

					// Each recursive call catches its own exceptions, so an error is recorded at
					// the deepest level and the outer calls simply return.
					this.ProcessUrlSegmentQueue(unitOfWork, repositories, websiteId, urlSegmentQueue, path, result);
				}
				else
				{
					this.ProcessFinalUrlSegment(unitOfWork, repositories, websiteId, result, urlSegment);
				}
			}
			catch (RouteException)
			{
				this.CreateErrorServiceResult(result, SubCode.PathNotFound, "Invalid Route");
			}
			catch (RestrictionException)
			{
				this.CreateErrorServiceResult(result, SubCode.PathNotFoundToCustomer, "Customer Product Restriction");
			}
		}

		internal void ProcessFinalUrlSegment(IUnitOfWork unitOfWork, Repositories repositories, Guid websiteId, GetCatalogPageResult result, string urlSegment)
		{
			// A brand's prepared final breadcrumb takes precedence, and the segment itself is then
			// not looked up.
			if (result.BrandFinalBreadCrumb != null)
			{
				result.BreadCrumb.Add(result.BrandFinalBreadCrumb);
				return;
			}

			var category = this.GetCategory(repositories, websiteId, urlSegment, result);
			if (category != null)
			{
				result.Category = category;
				result.BreadCrumb.Add(this.CreateCategoryNavLinkDto(category, true, result.Brand));
				return;
			}

			// Only when no category matches is the segment treated as a product. A miss on both is
			// a route error.
			result.Product = this.GetProduct(repositories, urlSegment, result);
			if (result.Product == null)
			{
				throw new RouteException();
			}

			// Checks run in this order: replacement, then active, then visible. Only the
			// visibility check yields a customer restriction instead of a route error, and it runs
			// on the replacement product if there is one.
			this.ValidateAndReplaceProduct(result);
			this.ValidateProductIsActive(result);
			this.ValidateProductIsVisible(result);

			// The active-category check is skipped when the product has no categories on this
			// website.
			if (result.Product.Categories.Any(o => o.WebsiteId == websiteId))
			{
				this.ValidateProductIsInActiveCategory(result);
			}

			this.CreateProductBreadcrumb(unitOfWork, repositories.CategoryRepository, websiteId, result);
		}

		internal void ValidateAndReplaceProduct(GetCatalogPageResult result)
		{
			var parameter = new ValidateAndReplaceProductParameter(result.Product);
			var validateAndReplaceProduct = this.catalogPipeline.Value.ValidateAndReplaceProduct(parameter);
			if (validateAndReplaceProduct.ResultCode != ResultCode.Success)
			{
				throw new RouteException();
			}

			// A null result, or one with the same Id, keeps the original product. Only a different
			// product replaces it and sets IsReplacementProduct.
			if (validateAndReplaceProduct.Product == null || validateAndReplaceProduct.Product.Id == result.Product.Id)
			{
				return;
			}

			result.Product = validateAndReplaceProduct.Product;
			result.IsReplacementProduct = true;
		}

		internal void ValidateProductIsActive(GetCatalogPageResult result)
		{
			if (!this.productUtilities.Value.IsActive(result.Product))
			{
				throw new RouteException();
			}
		}

		internal void ValidateProductIsInActiveCategory(GetCatalogPageResult result)
		{
			// The product passes when at least one of its categories, from any website, is active.
			if (!result.Product.Categories.Any(o => this.categoryUtilities.Value.IsCategoryActive(o.WebsiteId, o.Id)))
			{
				throw new RouteException();
			}
		}

		internal void ValidateProductIsVisible(GetCatalogPageResult result)
		{
			if (!this.productUtilities.Value.IsVisible(result.Product))
			{
				throw new RestrictionException();
			}
		}

		internal void CreateProductBreadcrumb(IUnitOfWork unitOfWork, ICategoryRepository categoryRepository, Guid websiteId, GetCatalogPageResult result)
		{
			// On brand pages, and when a category or product line already built the trail, only
			// the product link is appended. A full canonical trail is built only for bare product
			// URLs whose product belongs to this website.
			if (result.Brand != null)
			{
				result.BreadCrumb.Add(this.CreateProductNavLinkDto(result.Product));
				return;
			}

			if (result.Category == null && result.ProductLine == null && result.Product.Categories.Any(o => o.WebsiteId == websiteId))
			{
				this.GenerateCanonicalProductBreadcrumb(unitOfWork, categoryRepository, websiteId, result);
				return;
			}

			result.BreadCrumb.Add(this.CreateProductNavLinkDto(result.Product));
		}

		internal ICategory GetCategory(Repositories repositories, Guid websiteId, string urlSegment, GetCatalogPageResult result)
		{
			// The URL segment is tried first. A match by category name alone still routes but
			// flags ObsoletePath.
			var category = this.GetCategoryByUrlSegment(repositories, websiteId, result.Category, urlSegment);
			if (category == null)
			{
				category = this.GetCategoryByName(repositories.CategoryRepository, websiteId, result.Category, urlSegment);
				if (category != null)
				{
					result.ObsoletePath = true;
				}
			}

			return category;
		}

		internal ICategory GetCategoryByUrlSegment(Repositories repositories, Guid websiteId, ICategory parentCategory, string urlSegment)
		{
			// The cached lookup ignores case. GetCachedCategories can return null when the parent
			// has no cached children, hence the null-conditional.
			var cachedCategory = this.GetCachedCategories(parentCategory)?.FirstOrDefault(o => o.UrlSegment.EqualsIgnoreCase(urlSegment));
			if (cachedCategory != null)
			{
				return cachedCategory;
			}

			// Repository fallback uses exact equality on UrlSegment among the active children of
			// the parent, or among active base categories when there is no parent.
			var category = (parentCategory == null
				? repositories.CategoryRepository.GetActiveBaseCategories(websiteId)
				: repositories.CategoryRepository.GetActiveSubCategories(parentCategory.Id))
				                .FirstOrDefault(c => c.UrlSegment == urlSegment);

			if (category != null)
			{
				return category;
			}

			// Last resort: a translated UrlSegment property whose ParentId is the category Id,
			// restricted to this website and, when given, to the parent.
			var queryable = repositories.TranslationPropertyRepository.GetTableAsNoTracking().Where(o => o.Name == "UrlSegment" && o.TranslatedValue == urlSegment)
			                            .Join(repositories.CategoryRepository.GetTable(), translationProperty => translationProperty.ParentId, category => category.Id, (_, category) => category);

			if (parentCategory == null)
			{
				return queryable.FirstOrDefault(o => o.WebsiteId == websiteId);
			}

			return queryable.FirstOrDefault(o => o.WebsiteId == websiteId && o.ParentId == parentCategory.Id);
		}

		internal ICategory GetCategoryByName(ICategoryRepository categoryRepository, Guid websiteId, ICategory parentCategory, string name)
		{
			// The same cache-then-repository order is used as for URL segments, but it matches on
			// Name.
			var cachedCategory = this.GetCachedCategories(parentCategory)?.FirstOrDefault(o => o.Name.EqualsIgnoreCase(name));
			if (cachedCategory != null)
			{
				return cachedCategory;
			}

			if (parentCategory != null)
			{
				return categoryRepository.GetActiveSubCategories(parentCategory.Id).FirstOrDefault(sc => sc.Name == name);
			}

			return categoryRepository.GetActiveBaseCategories(websiteId).FirstOrDefault(c => c.Name == name);
		}

		internal IList<ICategory> GetCachedCategories(ICategory parentCategory)
		{
			List<ICategory> categories;
			if (parentCategory != null)
			{
				// TryGetValue leaves categories null when the parent Id is missing from the
				// dictionary.
				this.categoryUtilities.Value.GetParentIdToSubCategoryDictionary().TryGetValue(parentCategory.Id, out categories);
			}
			else
			{
				categories = this.categoryUtilities.Value.GetActiveWebsiteBaseCategoryDictionary().Select(o => o.Value).ToList();
			}

			return categories;
		}

		internal Product GetProduct(Repositories repositories, string urlSegment, GetCatalogPageResult result)
		{
			var product = this.GetProductByUrlSegment(repositories, urlSegment);
			if (product == null)
			{
				// A product is looked up by URL segment, then by name, then through product
				// search. Only a name match sets ObsoletePath.
				product = this.GetProductByName(repositories.ProductRepository, urlSegment);
				if (product != null)
				{
					result.ObsoletePath = true;
				}
				else
				{
					var productSearchParameter = new ProductSearchParameter()
					{
						UrlSegment = urlSegment,
						PageSize = 1
					};
					try
					{
						var performProductSearchResult = this.catalogPipeline.Value.PerformProductSearch(new PerformProductSearchParameter(productSearchParameter));
						// The search asks for one result and is accepted only if a returned
						// product's UrlSegment equals the segment ignoring case. The product is
						// then reloaded from the repository by Id.
						if (performProductSearchResult.ResultCode == ResultCode.Success && performProductSearchResult.ProductSearchResult.Products.Any(o => o.UrlSegment.EqualsIgnoreCase(urlSegment)))
						{
							var id = performProductSearchResult.ProductSearchResult.Products.First().Id;
							return repositories.ProductRepository.GetTable().FirstOrDefault(o => o.Id == id);
						}
					}
					catch (Exception ex) when (ex.Message.Contains("Cannot search on field [productUrlSegment] since it is not indexed."))
					{
						// Only the not-indexed search error is swallowed and logged. The method
						// then returns null, which the caller turns into a route error, and any
						// other exception propagates.
						LogHelper.For(this).Warn("ProductUrlSegment is not indexed, full rebuild should be done.");
					}
				}
			}

			return product;
		}

		internal Product GetProductByUrlSegment(Repositories repositories, string urlSegment)
		{
			// Categories and images are loaded with the product, and ProcessFinalUrlSegment relies
			// on Categories for its website checks.
			var rootQuery = repositories.ProductRepository.GetTable().Include(o => o.Categories).Include(o => o.ProductImages);

			var product = rootQuery.FirstOrDefault(p => p.UrlSegment == urlSegment);

			if (product != null)
			{
				return product;
			}

			// Fallback to a translatable search.
			var queryable = repositories.TranslationPropertyRepository.GetTableAsNoTracking().Where(o => o.Name == "UrlSegment" && o.TranslatedValue == urlSegment)
			                            .Join(rootQuery, translationProperty => translationProperty.ParentId, product => product.Id, (_, product) => product);
			return queryable.FirstOrDefault();
		}

		internal Product GetProductByName(IProductRepository productRepository, string name)
		{
			return productRepository.GetTable().FirstOrDefault(s => s.Name == name);
		}

		internal void GenerateCanonicalProductBreadcrumb(IUnitOfWork unitOfWork, ICategoryRepository categoryRepository, Guid websiteId, GetCatalogPageResult result)
		{
			// Candidate categories are those on this website that contain the product.
			var categoryList = categoryRepository.GetTable().Where(o => o.Products.Any(p => p.Id == result.Product.Id) && o.WebsiteId == websiteId).ToList();

			// A primary category link counts only if its category is among the candidates and is
			// active. Otherwise the first active candidate is used.
			var primaryCategoryProduct = unitOfWork.GetRepository<CategoryProduct>().GetTable().Where(o => o.IsPrimaryCategory == true && o.ProductId == result.Product.Id)
				.ToList()
				.FirstOrDefault(o => categoryList.Any(p => p.Id == o.CategoryId) && this.categoryUtilities.Value.IsCategoryActive(o.Category.WebsiteId, o.CategoryId));

			var category = primaryCategoryProduct != null && primaryCategoryProduct.Category != null
				? primaryCategoryProduct.Category
				: categoryList.FirstOrDefault(o => this.categoryUtilities.Value.IsCategoryActive(o.WebsiteId, o.Id));

			if (category == null)
			{
				// Without an active category, nothing is added at all, not even the product link.
				return;
			}

			var navLinkDtos = new List<NavLinkDto>();
			// The trail walks up the Parent chain, inserting each link at the front so the root
			// comes first. For A > B > C the result is [A, B, C], followed by the product. The
			// walk stops at 20 links.
			while (category != null && navLinkDtos.Count < 20)
			{
				navLinkDtos.Insert(0, this.CreateCategoryNavLinkDto(category));
				category = category.Parent;
			}

			navLinkDtos.ForEach(o => result.BreadCrumb.Add(o));
			result.BreadCrumb.Add(this.CreateProductNavLinkDto(result.Product));
		}

		internal NavLinkDto CreateCategoryNavLinkDto(ICategory category, bool isSelected = false, Brand brand = null)
		{
			// A minimal Category carrying only Id and ShortDescription is built just to feed the
			// translation service.
			var categoryTranslation = new Category
			{
				Id = category.Id,
				ShortDescription = category.ShortDescription
			};

			string url;
			// With a brand, the brand detail path is prefixed to the category path built with two
			// empty extra arguments.
			if (brand != null)
			{
				url = this.catalogPathBuilder.MakeBrandDetailUrlPath(brand) + this.catalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, string.Empty);
			}
			else
			{
				url = this.catalogPathBuilder.MakeCatalogUrlPath(category);
			}

			return new NavLinkDto
			{
				LinkText = this.entityTranslationService.Value.TranslateProperty(categoryTranslation, o => o.ShortDescription),
				Url = url,
				CategoryId = category.Id,
				Category = category,
				IsSelected = isSelected
			};
		}

		private NavLinkDto CreateBrandCategoryNavLinkDto(Brand brand)
		{
			return new NavLinkDto
			{
				LinkText = this.translationLocalizer.Value.TranslateLabel("Shop All Products"),
				Url = this.catalogPathBuilder.MakeBrandCatalogUrlPath(brand)
			};
		}

		internal NavLinkDto CreateProductNavLinkDto(Product product)
		{
			// Product links carry no Url and are always marked selected, since the product ends
			// the trail.
			return new NavLinkDto
			{
				LinkText = this.entityTranslationService.Value.TranslateProperty(product, o => o.ShortDescription),
				IsSelected = true
			};
		}

		/// <summary>
		/// Groups the three repositories from one unit of work so lookup methods take a single
		/// argument.
		/// </summary>
		internal class Repositories
		{
			public Repositories(ICategoryRepository categoryRepository, IProductRepository productRepository, ITranslationPropertyRepository translationPropertyRepository)
			{
				this.CategoryRepository = categoryRepository;
				this.ProductRepository = productRepository;
				this.TranslationPropertyRepository = translationPropertyRepository;
			}

			public ICategoryRepository CategoryRepository { get; }

			public IProductRepository ProductRepository { get; }

			public ITranslationPropertyRepository TranslationPropertyRepository { get; }
		}

		/// <summary>
		/// Signals an unroutable path. The handlers map it to SubCode.PathNotFound.
		/// </summary>
		internal class RouteException : ArgumentException
		{
			public RouteException()
			{
			}
		}

		/// <summary>
		/// Signals a product that exists but is not visible. The handlers map it to
		/// SubCode.PathNotFoundToCustomer.
		/// </summary>
		internal class RestrictionException : ArgumentException
		{
			public RestrictionException()
			{
			}
		}
	}
}
