/*
 * Adds product suggestions to an autocomplete result as one step in a chain of handlers. When
 * product autocomplete is off or the query is blank, the result passes on unchanged; when the
 * current website may not see products, an error result is returned and the chain stops. Otherwise
 * a bounded search runs and each match becomes an item with an image and canonical URL before the
 * next handler runs.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Handlers.Helpers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers
{
	[DependencyName("GetAutocompleteProductResultsHandler")]
	public class GetAutocompleteProductResultsHandler : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
	{
		protected readonly IGetProductHandlerHelper GetProductHandlerHelper;
		protected readonly IProductSearchProvider ProductSearchProvider;
		protected readonly AutocompleteSettings AutocompleteSettings;
		protected readonly CatalogGeneralSettings CatalogGeneralSettings;
		protected readonly ICatalogPathBuilder CatalogPathBuilder;

		public override int Order { get; } = 500;
		/// <summary>
		/// Lower and upper bounds for the number of products requested, applied to the configured
		/// limit in Execute.
		/// </summary>
		protected int MinimumAutocompleteResults { get; set; } = 1;
		protected int MaximumAutocompleteResults { get; set; } = 10;

		public GetAutocompleteProductResultsHandler(IProductSearchProvider productSearchProvider, IGetProductHandlerHelper getProductHandlerHelper, AutocompleteSettings autocompleteSettings, CatalogGeneralSettings catalogGeneralSettings, ICatalogPathBuilder catalogPathBuilder)
		{
			this.ProductSearchProvider = productSearchProvider;
			this.GetProductHandlerHelper = getProductHandlerHelper;
			this.AutocompleteSettings = autocompleteSettings;
			this.CatalogGeneralSettings = catalogGeneralSettings;
			this.CatalogPathBuilder = catalogPathBuilder;
		}

		public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
		{
			// Both the site setting and the request flag must be on and the query non-blank,
			// otherwise no search runs.
			if (!this.AutocompleteSettings.ProductEnabled || (!parameter.ProductEnabled || parameter.Query.IsBlank()))
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			// Returns without calling the next handler, so later handlers do not run on a
			// forbidden request.
			if (!this.GetProductHandlerHelper.CurrentWebSiteCanSeeProducts(unitOfWork))
				return this.CreateErrorServiceResult<GetAutocompleteResult>(result, SubCode.AccessForbidden, MessageProvider.Current.Forbidden);
			// Clamps the setting into the range one to ten: a limit of 25 gives min(25,10)=10, and
			// a limit of 0 gives max(0,1)=1.
			int num = Math.Max(Math.Min(this.AutocompleteSettings.ProductLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);
			IProductSearchResult autocompleteSearchResults = this.ProductSearchProvider.GetAutocompleteSearchResults(parameter.Query, num);
			// A null medium image falls back to the catalog's not-found image, and the URL is
			// built from a Product carrying only Id and UrlSegment, with no language.
			result.Products = Enumerable.ToList<GetProductAutocompleteItemResult>(Enumerable.Select(autocompleteSearchResults.Products, (o => new GetProductAutocompleteItemResult()
			{
				Id = new Guid?(o.Id),
				Image = o.MediumImagePath != null ? o.MediumImagePath : this.CatalogGeneralSettings.NotFoundMediumImagePath,
				IsNameCustomerOverride = o.IsNameCustomerOverride,
				ManufacturerItemNumber = o.ManufacturerItemNumber,
				Name = o.Name,
				ErpNumber = o.ERPNumber,
				Title = o.ShortDescription,
				Url = this.CatalogPathBuilder.MakeCanonicalProductUrlPath(new Product()
				{
					Id = o.Id,
					UrlSegment = o.UrlSegment
				}, (Language)null)
			})));
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
