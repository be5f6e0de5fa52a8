/*
 * Resolves a decoded request path into a catalog category, a product, or a category followed by a
 * product, for the current website. Execute splits the path into segments and seeds a home
 * breadcrumb. ParseCategoryProductData then consumes one segment per recursive call, filling the
 * category, product and breadcrumb on the shared result. The canonical path and the redirect check
 * run afterwards, and both rely on what the parse left on the result. Invalid routes and hidden
 * products surface as the two nested exceptions, which Execute turns into error results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Routing;
using Jalnotec.Catalog.Services.Handlers.Helpers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Catalog.Services.Handlers
{
	/// <summary>
	/// Execute passes the result to the next handler only on success; a route or restriction
	/// failure returns the error result without calling it.
	/// </summary>
	[DependencyName("GetCategoryByPathHandler")]
	public class GetCategoryByPathHandler : HandlerBase<GetCategoryByPathParameter, GetCategoryByPathResult>
	{
		protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;
		protected readonly Lazy<ICategoryHelper> CategoryHelper;
		protected readonly Lazy<IGetProductHandlerHelper> GetProductHandlerHelper;
		protected readonly Lazy<IProductSearchProvider> ProductSearchProvider;
		protected readonly Lazy<ICategoryUtilities> CategoryUtilities;
		protected readonly Lazy<IEntityTranslationService> EntityTranslationService;
		protected readonly SeoSettings SeoSettings;
		protected readonly ICatalogPathBuilder CatalogPathBuilder;
		/// <summary>
		/// These repositories are set at the start of each Execute call from its unit of work, and
		/// every lookup method below reads them, so those methods assume Execute has already run.
		/// </summary>
		protected ICategoryRepository CategoryRepository { get; set; }

		protected IProductRepository ProductRepository { get; set; }

		protected IRepository<TranslationProperty> TranslationPropertyRepository { get; set; }

		public GetCategoryByPathHandler(Lazy<ITranslationLocalizer> translationLocalizer, Lazy<IProductSearchProvider> productSearchProvider, Lazy<ICategoryHelper> categoryHelper, Lazy<IGetProductHandlerHelper> getProductHandlerHelper, Lazy<ICategoryUtilities> categoryUtilities, Lazy<IEntityTranslationService> entityTranslationService, SeoSettings seoSettings, ICatalogPathBuilder catalogPathBuilder)
		{
			this.TranslationLocalizer = translationLocalizer;
			this.ProductSearchProvider = productSearchProvider;
			this.CategoryHelper = categoryHelper;
			this.GetProductHandlerHelper = getProductHandlerHelper;
			this.CategoryUtilities = categoryUtilities;
			this.EntityTranslationService = entityTranslationService;
			this.SeoSettings = seoSettings;
			this.CatalogPathBuilder = catalogPathBuilder;
		}

		public override int Order
		{
			get
			{
				return 500;
			}
		}

		public override GetCategoryByPathResult Execute(IUnitOfWork unitOfWork, GetCategoryByPathParameter parameter, GetCategoryByPathResult result)
		{
			try
			{
				this.CategoryRepository = unitOfWork.GetTypedRepository<ICategoryRepository>();
				this.ProductRepository = unitOfWork.GetTypedRepository<IProductRepository>();
				this.TranslationPropertyRepository = unitOfWork.GetRepository<TranslationProperty>();
				// UrlDecode returns null for a null path, so the coalesce gives an empty string
				// and the later Split still yields one empty segment.
				string requestPath = HttpUtility.UrlDecode(parameter.Path) ?? string.Empty;
				// Example: if the prefix-stripped path is "tools/drills/", TrimEnd gives
				// "tools/drills" and Split gives ["tools","drills"]. The queue always holds at
				// least one item, so the first Dequeue in the parse cannot fail on an empty queue.
				Queue<string> categoryProductQueue = new Queue<string>(this.CatalogPathBuilder.RemoveUrlPathPrefixes(requestPath, (Language)null).TrimEnd('/').Split('/'));
				// The root link must exist first because the parse only appends links after it.
				result.BreadCrumb = this.MakeBreadcrumbRoot();
				this.ParseCategoryProductData(unitOfWork, SiteContext.Current.WebsiteDto.Id, result, categoryProductQueue, string.Empty);
				if (parameter.GetSubCategories && result.Category != null)
				{
					WebsiteDto currentWebsite = SiteContext.Current.WebsiteDto;
					bool? customerProductInclude = this.CategoryHelper.Value.GetCustomerProductInclude(unitOfWork);
					// The list is materialized before the filter, so the product count runs in
					// memory once per active subcategory; categories with zero products are
					// dropped, and the rest are sorted by SortOrder and then Name.
					result.SubCategories = Enumerable.ToList(Enumerable.ThenBy(Enumerable.OrderBy(Enumerable.Where(this.CategoryRepository.GetActiveSubCategories(result.Category.Id).ToList(), c => this.CategoryHelper.Value.CategoryProductCount(unitOfWork, currentWebsite.Id, c.Id, customerProductInclude) != 0), o => o.SortOrder), o => o.Name)).AsReadOnly();
				}
				// Both steps read the Category and Product that the parse left on the result, so
				// they must follow it.
				this.GenerateCanonicalPath(unitOfWork, result);
				this.CheckIfRedirectIsNeeded(requestPath, result);
				result.ResultCode = ResultCode.Success;
			}
			catch (GetCategoryByPathHandler.RouteExeception ex)
			{
				return this.CreateErrorServiceResult(result, SubCode.InvalidRoute, ex.Message);
			}
			catch (GetCategoryByPathHandler.RestrictionException ex)
			{
				return this.CreateErrorServiceResult(result, SubCode.CustomerProductRestriction, ex.Message);
			}
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		protected virtual void GenerateCanonicalPath(IUnitOfWork unitOfWork, GetCategoryByPathResult result)
		{
			string micrositePrefix = StringExtensions.IsBlank(SiteContext.Current.Microsite) ? string.Empty : "/" + SiteContext.Current.Microsite;
			if (result.Product != null)
			{
				result.CanonicalPath = this.CatalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, (Language)null);
				// On a microsite, unless SeoSettings allows microsite canonical products, the
				// product gets the overload taking an empty string when it is visible on the site
				// found by domain. If that domain lookup throws WebSiteForDomainNotFoundException,
				// the first canonical path stays.
				if (!StringExtensions.IsBlank(micrositePrefix) && !this.SeoSettings.MicrositeCanonicalProducts)
				{
					string domainName = SiteContext.Current.WebsiteDto.DomainName;
					IWebsiteRepository typedRepository = unitOfWork.GetTypedRepository<IWebsiteRepository>();
					try
					{
						Website byDomain = typedRepository.GetByDomain(domainName);
						if (this.ProductSearchProvider.Value.IsProductVisible(result.Product.Id, new Guid?(byDomain.Id)))
							result.CanonicalPath = this.CatalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, string.Empty, (Language)null);
					}
					catch (WebSiteForDomainNotFoundException)
					{
					}
				}
			}
			else
			{
				// With neither a product nor a category, CanonicalPath is left untouched.
				if (result.Category == null)
					return;
				result.CanonicalPath = this.CatalogPathBuilder.MakeCatalogUrlPath(result.Category, (Language)null);
			}
		}

		protected virtual void CheckIfRedirectIsNeeded(string requestPath, GetCategoryByPathResult result)
		{
			// Without a category, the product's canonical URL is compared; otherwise the catalog
			// URL built from the category plus any product is compared. Slashes at both ends are
			// trimmed and case is ignored, so "/Tools/Drills/" matches "tools/drills" and sets no
			// redirect. A segment matched only by name usually produces a different built path,
			// which triggers one.
			string catalogUrlPath = result.Category == null ? this.CatalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, (Language)null) : this.CatalogPathBuilder.MakeCatalogUrlPath(result.Category, result.Product, (Language)null);
			if (catalogUrlPath.TrimStart('/').TrimEnd('/').EqualsIgnoreCase(requestPath.TrimStart('/').TrimEnd('/')))
				return;
			result.NeedRedirect = true;
			result.RedirectUrl = catalogUrlPath;
		}

		protected virtual string T(string defaultText)
		{
			return this.TranslationLocalizer.Value.TranslateLabel(defaultText);
		}

		protected virtual IList<NavLinkDto> MakeBreadcrumbRoot()
		{
			return new List<NavLinkDto>()
			{
				new NavLinkDto()
				{
					LinkText = this.T("Home_Breadcrumb"),
					RouteValues = new RouteValueDictionary(new { controller = "Content", action = "Home", microsite = SiteContext.Current.Microsite }),
					Url = "/" + (StringExtensions.IsBlank(SiteContext.Current.Microsite) ? string.Empty : SiteContext.Current.Microsite + "/")
				}
			};
		}

		protected virtual Category GetActiveBaseCategoryByUrlSegment(Guid websiteId, string urlSegment)
		{
			return this.GetCategoryByUrlSegment(this.CategoryRepository.GetActiveBaseCategories(websiteId), urlSegment);
		}

		protected virtual Category GetActiveBaseCategoryByName(Guid websiteId, string name)
		{
			// Name matching ignores case here, unlike GetProductByName, which uses ==.
			return Queryable.FirstOrDefault(this.CategoryRepository.GetActiveBaseCategories(websiteId), c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		protected virtual Category GetActiveSubCategoryByUrlSegment(Category category, string urlSegment)
		{
			return this.GetCategoryByUrlSegment(this.CategoryRepository.GetActiveSubCategories(category.Id), urlSegment);
		}

		protected virtual Category GetActiveSubCategoryByName(Category category, string name)
		{
			return Queryable.FirstOrDefault(this.CategoryRepository.GetActiveSubCategories(category.Id), sc => sc.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// A category matches by its own UrlSegment or by a TranslationProperty named "UrlSegment"
		/// whose ParentId is its id. The join is limited to the categories passed in, so only
		/// active base categories or active subcategories of one parent are candidates. Direct
		/// matches are concatenated ahead of translated ones.
		/// </summary>
		protected virtual Category GetCategoryByUrlSegment(IQueryable<Category> categories, string urlSegment)
		{
			IQueryable<Category> translatedCategories = this.TranslationPropertyRepository.GetTable()
				.Join(categories, tp => tp.ParentId, c => c.Id, (tp, c) => new { tp, c })
				.Where(t => t.tp.Name == "UrlSegment" && t.tp.TranslatedValue == urlSegment)
				.Select(t => t.c);
			return categories.Where(c => c.UrlSegment == urlSegment).Concat(translatedCategories).FirstOrDefault();
		}

		/// <summary>
		/// No activity or website filter applies here; ParseCategoryProductData checks those after
		/// the lookup.
		/// </summary>
		protected virtual Product GetProductByUrlSegment(string urlSegment)
		{
			IQueryable<Product> table = ((IRepository<Product>)this.ProductRepository).GetTable();
			IQueryable<TranslationProperty> translationPropertyTable = this.TranslationPropertyRepository.GetTable();
			IQueryable<Product> translatedProducts = translationPropertyTable
				.Join(table, tp => tp.ParentId, p => p.Id, (tp, p) => new { tp, p })
				.Where(t => t.tp.Name == "UrlSegment" && t.tp.TranslatedValue == urlSegment)
				.Select(t => t.p);
			return table.Where(p => p.UrlSegment == urlSegment).Concat(translatedProducts).FirstOrDefault();
		}

		protected virtual Product GetProductByName(string name)
		{
			return Queryable.FirstOrDefault(((IRepository<Product>)this.ProductRepository).GetTable(), s => s.Name == name);
		}

		/// <summary>
		/// Each call dequeues one segment and appends it to categoryProductPath, which is used for
		/// breadcrumb URLs and error messages. Every segment except the last must resolve to an
		/// active category under the previous one. Example: ["tools","drills","dx-100"] resolves
		/// Tools, then Drills under Tools, then tries dx-100 as a subcategory of Drills before
		/// trying it as a product.
		/// </summary>
		protected virtual void ParseCategoryProductData(IUnitOfWork unitOfWork, Guid websiteId, GetCategoryByPathResult result, Queue<string> categoryProductQueue, string categoryProductPath)
		{
			string urlSegment = categoryProductQueue.Dequeue();
			categoryProductPath = StringExtensions.IsBlank(categoryProductPath) ? urlSegment : categoryProductPath + "/" + urlSegment;
			if (categoryProductQueue.Count == 0)
			{
				// For the last segment a category takes precedence, and a product is tried only
				// when no category matches.
				Category category = result.Category != null ? this.GetActiveSubCategoryByUrlSegment(result.Category, urlSegment) : this.GetActiveBaseCategoryByUrlSegment(websiteId, urlSegment);
				if (category == null)
				{
					// A match by name rather than URL segment marks the path obsolete.
					category = result.Category != null ? this.GetActiveSubCategoryByName(result.Category, urlSegment) : this.GetActiveBaseCategoryByName(websiteId, urlSegment);
					if (category != null)
						result.ObsoletePath = true;
				}
				if (category != null)
				{
					result.Category = category;
					ICollection<NavLinkDto> breadCrumb = result.BreadCrumb;
					NavLinkDto navLinkDto = new NavLinkDto();
					// The final category link is marked selected and gets no Url, because it is
					// the current page.
					navLinkDto.LinkText = this.EntityTranslationService.Value.TranslateProperty<Category>(category, c => c.ShortDescription);
					navLinkDto.IsSelected = true;
					navLinkDto.CategoryId = result.Category.Id;
					navLinkDto.Category = result.Category;
					breadCrumb.Add(navLinkDto);
					return;
				}
				result.Product = this.GetProductByUrlSegment(urlSegment);
				if (result.Product == null)
				{
					result.Product = this.GetProductByName(urlSegment);
					if (result.Product == null)
						throw new GetCategoryByPathHandler.RouteExeception("Invalid Route: " + categoryProductPath);
					result.ObsoletePath = true;
				}
				IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
				// The helper may return a different product; when it does, that product replaces
				// the found one, and every later check applies to the replacement.
				Product overrideProduct = this.GetProductHandlerHelper.Value.ValidateAndReplaceProduct(typedRepository, result.Product, 0);
				if (overrideProduct != null && overrideProduct != result.Product)
				{
					result.Product = overrideProduct;
					result.IsReplacementProduct = true;
				}
				IList<Category> websiteCategories = this.GetActiveWebsiteCategories(unitOfWork);
				// The product must have ActivateOn at or before now, and either no DeactivateOn or
				// one not earlier than now. It must also sit in at least one category that
				// CheckActiveCategory accepts against the website's active categories. A
				// DeactivateOn exactly equal to now still passes.
				if (!(result.Product.ActivateOn <= DateTimeProvider.Current.Now && (!result.Product.DeactivateOn.HasValue || !(result.Product.DeactivateOn.Value < DateTimeProvider.Current.Now)) && Enumerable.Any(result.Product.Categories, m => this.CategoryUtilities.Value.CheckActiveCategory(m.Id, websiteCategories))))
					throw new GetCategoryByPathHandler.RouteExeception("Invalid Route: " + categoryProductPath);
				Guid productId = result.Product.Id;
				// Visibility is judged on the style parent when one exists, so a variant follows
				// its parent's visibility.
				Product styleParent = unitOfWork.GetTypedRepository<IProductRepository>().GetStyleParent(result.Product);
				if (styleParent != null)
					productId = styleParent.Id;
				if (!this.ProductSearchProvider.Value.IsProductVisible(productId, new Guid?()))
					throw new GetCategoryByPathHandler.RestrictionException("Customer Product Restriction: " + categoryProductPath);
				// A product reached without any category, as in a single-segment path, gets a
				// breadcrumb built from one of its own categories; otherwise it is appended after
				// the category links already added.
				if (result.Category == null)
				{
					this.GenerateCanonicalProductBreadcumb(unitOfWork, websiteId, result.Product, result.BreadCrumb);
					return;
				}
				this.AddProductToBreadCrumb(result.Product, result.BreadCrumb);
			}
			else
			{
				Category category = result.Category != null ? this.GetActiveSubCategoryByUrlSegment(result.Category, urlSegment) : this.GetActiveBaseCategoryByUrlSegment(websiteId, urlSegment);
				if (category == null)
				{
					category = result.Category != null ? this.GetActiveSubCategoryByName(result.Category, urlSegment) : this.GetActiveBaseCategoryByName(websiteId, urlSegment);
					if (category != null)
						result.ObsoletePath = true;
				}
				// The result is assigned even when null, just before the invalid-route exception.
				result.Category = category;
				if (result.Category != null)
				{
					ICollection<NavLinkDto> breadCrumb = result.BreadCrumb;
					NavLinkDto navLinkDto = new NavLinkDto();
					navLinkDto.LinkText = this.EntityTranslationService.Value.TranslateProperty<Category>(result.Category, c => c.ShortDescription);
					navLinkDto.Url = this.CatalogPathBuilder.MakeCatalogUrlPath(categoryProductPath, (Language)null);
					navLinkDto.CategoryId = result.Category.Id;
					navLinkDto.Category = result.Category;
					breadCrumb.Add(navLinkDto);
					// Recursion depth equals the number of segments, and the queue shrinks by one
					// on each call.
					this.ParseCategoryProductData(unitOfWork, websiteId, result, categoryProductQueue, categoryProductPath);
				}
				else
				{
					throw new GetCategoryByPathHandler.RouteExeception("Invalid Route: " + categoryProductPath);
				}
			}
		}

		protected virtual void GenerateCanonicalProductBreadcumb(IUnitOfWork unitOfWork, Guid websiteId, Product product, ICollection<NavLinkDto> breadCrumb)
		{
			IList<Category> websiteCategories = this.GetActiveWebsiteCategories(unitOfWork);
            // The candidates are materialized before the in-memory activity check, which returns
            // the first category of this website containing the product.
            Category category = this.CategoryRepository.GetTable()
                .Where(o => o.Products.Any(p => p.Id == product.Id) && o.WebsiteId == websiteId)
                .ToList()
                .FirstOrDefault(m => this.CategoryUtilities.Value.CheckActiveCategory(m.Id, websiteCategories));
			// With no such category, the breadcrumb keeps only its root, and the product link is
			// not added either.
			if (category == null)
				return;
			int depth = 0;
			List<NavLinkDto> categoryLinks = new List<NavLinkDto>();
			// The loop walks up the Parent chain, writing at most 20 links, and inserting each at
			// index 0 so the root ancestor ends up first. Example: Drills with parent Tools gives
			// [Tools, Drills], followed by the product link.
			for (; category != null && depth++ < 20; category = category.Parent)
			{
				NavLinkDto categoryLink = new NavLinkDto();
				categoryLink.LinkText = this.EntityTranslationService.Value.TranslateProperty<Category>(category, o => o.ShortDescription);
				categoryLink.Url = this.CatalogPathBuilder.MakeCatalogUrlPath(category, (Language)null);
				categoryLink.CategoryId = category.Id;
				categoryLink.Category = category;
				categoryLinks.Insert(0, categoryLink);
			}
			foreach (NavLinkDto navLinkDto in categoryLinks)
				breadCrumb.Add(navLinkDto);
			this.AddProductToBreadCrumb(product, breadCrumb);
		}

		protected virtual IList<Category> GetActiveWebsiteCategories(IUnitOfWork unitOfWork)
		{
			// Dictionary values are flattened and then concatenated with the active base
			// categories; duplicates are not removed.
			return Enumerable.Concat(Enumerable.SelectMany(this.CategoryHelper.Value.GetCategoryDictionary(unitOfWork), o => o.Value), this.CategoryRepository.GetActiveBaseCategories(SiteContext.Current.WebsiteDto.Id)).ToList();
		}

		protected virtual void AddProductToBreadCrumb(Product product, ICollection<NavLinkDto> breadCrumb)
		{
			NavLinkDto navLinkDto = new NavLinkDto();
			// The product link is selected and gets no Url.
			navLinkDto.LinkText = this.EntityTranslationService.Value.TranslateProperty<Product>(product, o => o.ShortDescription);
			navLinkDto.IsSelected = true;
			breadCrumb.Add(navLinkDto);
		}

		/// <summary>
		/// Both nested exceptions derive from ArgumentException, and Execute maps each one to its
		/// own SubCode, using the exception message as the error text.
		/// </summary>
		internal class RouteExeception : ArgumentException
		{
			public RouteExeception(string message)
				: base(message)
			{
			}
		}

		internal class RestrictionException : ArgumentException
		{
			public RestrictionException(string message)
				: base(message)
			{
			}
		}
	}
}
