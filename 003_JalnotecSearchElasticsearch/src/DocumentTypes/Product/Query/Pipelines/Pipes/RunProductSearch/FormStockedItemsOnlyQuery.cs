/*
 * Limits product search to stocked items when the product list setting enables stocked-item facets
 * and the request asks for stocked items only. A product qualifies if it is stocked at product
 * level and not tracked per warehouse. It also qualifies if it is tracked per warehouse and the
 * chosen warehouse id is in its stocked warehouses field. The two tests are OR-ed into
 * StockedItemsOnlyQuery, which CombineQueries ANDs with the other queries.
 */
using System.Collections.Generic;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using QueryContainer = Nest.QueryContainer;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencyName(nameof(FormStockedItemsOnlyQuery))]
    public sealed class FormStockedItemsOnlyQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Injected catalog settings; DisplayFacetsForStockedItems gates this whole pipe.
        /// </summary>
        private readonly ProductListSettings productListSettings;

        public FormStockedItemsOnlyQuery(ProductListSettings productListSettings)
        {
            this.productListSettings = productListSettings;
        }

        public int Order => 850;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // If the setting is off or the request does not ask for stocked items, no filter is
            // built.
            if (!this.productListSettings.DisplayFacetsForStockedItems
                || !parameter.ProductSearchParameter.StockedItemsOnly)
            {
                return result;
            }

            // Booleans are matched as the strings "true" and "false", because bool.ToString gives
            // "True" or "False" and the result is lower-cased here.
            var stockedAtProductLevel = result.ElasticsearchQueryBuilder.MakeBooleanQuery(
                    new List<QueryContainer>
                    {
                        result.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(Jalnotec.Data.Entities.Product.IsStocked).ToCamelCase(), true.ToString().ToLower()),
                        result.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(Jalnotec.Data.Entities.Product.IsStockedAtWarehouseLevel).ToCamelCase(), false.ToString().ToLower()),
                    }, 
                    Operation.And);

            // Ship orders use the shipping warehouse and any other fulfillment method uses the
            // pick-up warehouse, or the shipping warehouse when no pick-up warehouse is chosen.
            var warehouseId = parameter.SiteContext.FulfillmentMethod == FulfillmentMethod.Ship.ToString()
                ? parameter.SiteContext.WarehouseDto.Id
                : parameter.SiteContext.PickUpWarehouseDto?.Id ?? parameter.SiteContext.WarehouseDto.Id;

            // Both field names go through ToCamelCase, like the other field names in these pipes.
            var stockedAtWarehouseLevelProperty = $"{nameof(Jalnotec.Data.Entities.Product.IsStockedAtWarehouseLevel).ToCamelCase()}";
            var stockedWarehousesProperty = $"{nameof(ElasticsearchProduct.StockedWarehouses).ToCamelCase()}";

            // For example, if warehouse W is chosen above, a product flagged as stocked at
            // warehouse level passes only when W's id string appears in its stocked warehouses
            // field.
            var stockedAtWarehouseLevel = result.ElasticsearchQueryBuilder.MakeBooleanQuery(
                    new List<QueryContainer>
                    {
                        result.ElasticsearchQueryBuilder.MakeFieldQuery(stockedAtWarehouseLevelProperty, true.ToString().ToLower()),
                        result.ElasticsearchQueryBuilder.MakeFieldQuery(stockedWarehousesProperty, warehouseId.ToString()),
                    },
                    Operation.And);

            // Passing either branch is enough, so a product stocked at product level is kept
            // whichever warehouse is chosen.
            result.StockedItemsOnlyQuery = result.ElasticsearchQueryBuilder.MakeBooleanQuery(
                new List<QueryContainer>
                {
                    stockedAtProductLevel,
                    stockedAtWarehouseLevel,
                }, 
                Operation.Or);

            return result;
        }
    }
}
