/*
 * Builds a stock filter for searches limited to stocked items and leaves it on
 * StockedItemsOnlyQuery, which CombineQueries (Order 1200, above this pipe's 1100) joins into the
 * final query. A product matches either through a general stock flag or through being stocked at
 * the warehouse chosen for the current fulfillment method.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	/// <summary>
	/// Forms the StockedItemsOnlyQuery for the selected warehouse
	/// </summary>
	[DependencyName("Form Stocked Items Only Query")]
	public sealed class FormStockedItemsOnlyQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
    {
        private ProductListSettings _productListSettings;

        public FormStockedItemsOnlyQuery(ProductListSettings productListSettings)
        {
            this._productListSettings = productListSettings;
        }

        public int Order
		{
			get { return 1100; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			// Both the product list setting and the request's StockedItemsOnly flag must be on;
			// otherwise StockedItemsOnlyQuery is left as it was.
			if (!this._productListSettings.DisplayFacetsForStockedItems || !parameter.ProductSearchParameter.StockedItemsOnly)
			{
				return result;
			}

			// First branch: IsStocked is true and IsStockedAtWarehouseLevel is false, with the two
			// field queries joined by MakeBooleanQuery's default operation.
			var hasStockQuery = result.SearchQueryBuilder.MakeBooleanQuery(new List<SearchQuery>
			{
				result.SearchQueryBuilder.MakeFieldQuery(nameof(ISearchProductObject.IsStocked).ToCamelCase(), "true", default(FieldMatch), false, null, "Boolean"),
				result.SearchQueryBuilder.MakeFieldQuery(nameof(ISearchProductObject.IsStockedAtWarehouseLevel).ToCamelCase(), "false", default(FieldMatch), false, null, "Boolean")
			});

			// Shipping uses the site warehouse; any other fulfillment method falls back to the
			// pick-up warehouse, or to the site warehouse when no pick-up warehouse is chosen.
			var warehouseId = parameter.SiteContext.FulfillmentMethod == FulfillmentMethod.Ship.ToString()
				? parameter.SiteContext.WarehouseDto.Id
				: parameter.SiteContext.PickUpWarehouseDto?.Id ?? parameter.SiteContext.WarehouseDto.Id;

			// Second branch: IsStockedAtWarehouseLevel is true and StockedWarehouses holds
			// warehouseId as a string; for example, a pick-up order with no pick-up warehouse
			// chosen is matched against WarehouseDto.Id.
			var isStockedQuery = result.SearchQueryBuilder.MakeBooleanQuery(new List<SearchQuery>
			{
				result.SearchQueryBuilder.MakeFieldQuery(nameof(ISearchProductObject.IsStockedAtWarehouseLevel).ToCamelCase(), "true", default(FieldMatch), false, null, "Boolean"),
				result.SearchQueryBuilder.MakeFieldQuery(nameof(ISearchProductObject.StockedWarehouses).ToCamelCase(), warehouseId.ToString(), default(FieldMatch), false, null, "String")
			});

			// The branches are joined with Or, so either kind of stocked product passes.
			result.StockedItemsOnlyQuery = result.SearchQueryBuilder.MakeBooleanQuery(new List<SearchQuery>
			{
				hasStockQuery,
				isStockedQuery
			}, Operation.Or);

			return result;
		}
	}
}
