/*
 * Offers read-only warehouse lookups under api/v1/warehouses: a collection bound from query values
 * and a single warehouse by id. Each lookup runs through ExecuteAsync with an injected mapper and
 * one IWarehouseService method.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1
{
    /// <summary>
    /// Unlike the VMI controllers, this controller carries no Authorize attribute of its own.
    /// </summary>
    [RoutePrefix("api/v1/warehouses")]
    public class WarehousesV1Controller : BaseApiController
    {
        private readonly IWarehouseService warehouseService;
        private readonly IGetWarehouseCollectionMapper getWarehouseCollectionMapper;
        private readonly IGetWarehouseMapper getWarehouseMapper;

        /// <summary>
        /// Stores the service and both mappers exactly as they are injected.
        /// </summary>
        public WarehousesV1Controller(ICookieManager cookieManager, IWarehouseService warehouseService, IGetWarehouseCollectionMapper getWarehouseCollectionMapper, IGetWarehouseMapper getWarehouseMapper)
          : base(cookieManager)
        {
            this.warehouseService = warehouseService;
            this.getWarehouseCollectionMapper = getWarehouseCollectionMapper;
            this.getWarehouseMapper = getWarehouseMapper;
        }

        [Route("", Name = "WarehousesV1")]
        [HttpGet]
        [ResponseType(typeof(WarehouseCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] WarehouseCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetWarehouseCollectionMapper, WarehouseCollectionParameter, GetWarehouseCollectionParameter, GetWarehouseCollectionResult, WarehouseCollectionModel>(this.getWarehouseCollectionMapper, this.warehouseService.GetWarehouseCollection, parameter);
        }

        /// <summary>
        /// warehouseId has no type constraint and stays a string. Any single path segment therefore
        /// matches, and it is passed unchanged to IGetWarehouseMapper, whose input type is string.
        /// </summary>
        [Route("{warehouseId}", Name = "WarehouseV1")]
        [HttpGet]
        [ResponseType(typeof(WarehouseModel))]
        public Task<IHttpActionResult> GetAsync(string warehouseId)
        {
            return this.ExecuteAsync<IGetWarehouseMapper, string, GetWarehouseParameter, GetWarehouseResult, WarehouseModel>(this.getWarehouseMapper, this.warehouseService.GetWarehouse, warehouseId);
        }
    }
}
