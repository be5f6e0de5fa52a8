/*
 * Converts a PATCH of an account's ship-to list between API models and service DTOs. MapParameter
 * takes the user id from the accountId route value and maps the body's UserShipToCollection to a
 * DTO list. MapResult maps the returned ship-to DTOs back to models and passes the cost-code DTOs
 * through unchanged. Pagination is left unset on the result.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System.Collections.Generic;
    using System.Net.Http;

    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PatchAccountShipToCollectionMapper
        : IPatchAccountShipToCollectionMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PatchAccountShipToCollectionMapper(
            IRouteDataProvider routeDataProvider,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        #endregion

        public virtual UpdateAccountShipToCollectionParameter
            MapParameter(AccountShipToCollectionModel apiParameter, HttpRequestMessage request)
        {
            // apiParameter is read directly with no null substitute, so it must not be null here.
            var serviceParameter = new UpdateAccountShipToCollectionParameter()
            {
                UserId = this.RouteDataProvider.GetRouteValue(request, "accountId").ToGuid(),
                ShipToCollection = this.ObjectToObjectMapper.Map<List<AccountShipToModel>, List<AccountShipToDto>>(apiParameter.UserShipToCollection)
            };

            return serviceParameter;
        }

        public virtual AccountShipToCollectionModel MapResult(UpdateAccountShipToCollectionResult serviceResult, HttpRequestMessage request)
        {
            var accountShipTo = new AccountShipToCollectionModel()
            {
                CostCodeCollection = serviceResult.CostCodeCollection,
                UserShipToCollection = this.ObjectToObjectMapper.Map<List<AccountShipToDto>, List<AccountShipToModel>>(serviceResult.ShipToCollection)
            };

            return accountShipTo;
        }
    }
}
