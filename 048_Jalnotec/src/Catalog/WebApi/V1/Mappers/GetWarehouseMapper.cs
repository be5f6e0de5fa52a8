/*
 * Builds the parameter for fetching one warehouse by id and maps the result to a WarehouseModel.
 * The id comes from the route string, and the "expand" query string switches on alternate
 * warehouses and custom properties. MapResult lets the object mapper copy the DTO, replaces Hours
 * with its translated value, and sets a self link that keeps the request's expand value.
 */
using System;
using System.Linq;
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;

using ParameterMapping = System.String;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetWarehouseMapper : IGetWarehouseMapper
    {
        #region Constructors

        public GetWarehouseMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper, IEntityTranslationService entityTranslationService)
        {
            ObjectToObjectMapper = objectToObjectMapper;
            UrlHelper = urlHelper;
            EntityTranslationService = entityTranslationService;
        }

        #endregion

        #region Public Methods

        public virtual GetWarehouseParameter MapParameter(ParameterMapping apiParameter, HttpRequestMessage request)
        {
            // A missing "expand" yields an empty array, so both flags below are false. Tokens are
            // lowercased and not trimmed.
            var expansions = request.GetQueryString("expand")?.ToLower().Split(',') ?? Array.Empty<string>();

            return new GetWarehouseParameter
            {
                WarehouseId = Guid.Parse(apiParameter),
                GetAlternateWarehouses = expansions.Contains("alternatewarehouses"),
                GetCustomProperties = expansions.Contains("properties")
            };
        }

        public virtual WarehouseModel MapResult(GetWarehouseResult serviceResult, HttpRequestMessage request)
        {
            var warehouseModel = ObjectToObjectMapper.Map<Data.Entities.Dtos.WarehouseDto, WarehouseModel>(serviceResult.WarehouseDto);

            // A temporary Warehouse entity carrying only Id and Hours gives the translation
            // service an entity and property to look up.
            var warehouse = new Warehouse { Id = warehouseModel.Id, Hours = warehouseModel.Hours };

            // The mapped Hours are replaced by the translation service's value for that warehouse.
            warehouseModel.Hours = EntityTranslationService.TranslateProperty(warehouse, o => o.Hours);

            // The self link carries the request's expand value, so following it returns the same
            // expansions.
            warehouseModel.Uri = UrlHelper.Link(
                "WarehouseV1",
                new { warehouseId = warehouseModel.Id, expand = request.GetQueryString("expand") },
                request);

            return warehouseModel;
        }

        #endregion

        #region Protected Properties

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly IEntityTranslationService EntityTranslationService;

        #endregion
    }
}
