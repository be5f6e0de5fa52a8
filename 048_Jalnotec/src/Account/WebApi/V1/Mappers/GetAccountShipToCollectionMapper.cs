/*
 * Maps the ship-to listing for an account. The service parameter is created with the account id,
 * and the remaining API fields are then copied onto it. The result becomes a model with
 * pagination, a mapped list of ship-to entries, and the cost code collection assigned directly
 * without mapping.
 */
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class GetAccountShipToCollectionMapper : IGetAccountShipToCollectionMapper
	{
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;

		public GetAccountShipToCollectionMapper(IObjectToObjectMapper objectToObjectMapper)
		{
			ObjectToObjectMapper = objectToObjectMapper;
		}

		public virtual GetAccountShipToCollectionParameter MapParameter(AccountShipToCollectionParameter apiParameter, HttpRequestMessage request)
		{
			// apiParameter must not be null, since AccountId is read before any mapping.
			var serviceParameter = new GetAccountShipToCollectionParameter(apiParameter.AccountId);
			return ObjectToObjectMapper.Map<AccountShipToCollectionParameter, GetAccountShipToCollectionParameter>(apiParameter, serviceParameter);
		}

		public virtual AccountShipToCollectionModel MapResult(GetAccountShipToCollectionResult serviceResult, HttpRequestMessage request)
		{
			var accountShipToCollectionModel = new AccountShipToCollectionModel
				{
					Pagination = new PaginationModel(serviceResult),
					UserShipToCollection = ObjectToObjectMapper.Map<System.Collections.Generic.List<Services.Dtos.AccountShipToDto>, System.Collections.Generic.List<AccountShipToModel>>(serviceResult.UserShipToCollection),
					CostCodeCollection = serviceResult.CostCodeCollection
				};

			return accountShipToCollectionModel;
		}
	}
}
