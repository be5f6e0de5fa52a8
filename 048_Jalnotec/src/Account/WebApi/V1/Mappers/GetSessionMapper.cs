/*
 * Assembles the current session response. The parameter carries nothing from the request. On the
 * result side, the object-to-object mapper fills the flat fields. The language, currency, bill-to
 * and ship-to parts then each go to their own injected mapper, personas are copied field by field,
 * and a self link on the "SessionV1" route is added.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class GetSessionMapper : IGetSessionMapper
	{
		protected readonly IGetBillToMapper GetBillToMapper;
		protected readonly IGetCurrencyMapper GetCurrencyMapper;
		protected readonly IGetLanguageMapper GetLanguageMapper;
		protected readonly IGetShipToMapper GetShipToMapper;
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IUrlHelper UrlHelper;

		public GetSessionMapper(IGetBillToMapper getBillToMapper, IGetShipToMapper getShipToMapper, IGetLanguageMapper getLanguageMapper, IGetCurrencyMapper getCurrencyMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
		{
			GetBillToMapper = getBillToMapper;
			GetCurrencyMapper = getCurrencyMapper;
			GetLanguageMapper = getLanguageMapper;
			GetShipToMapper = getShipToMapper;
			ObjectToObjectMapper = objectToObjectMapper;
			UrlHelper = urlHelper;
		}

		public virtual GetSessionParameter MapParameter(string apiParameter, HttpRequestMessage request)
		{
			return new GetSessionParameter();
		}

		public virtual SessionModel MapResult(GetSessionResult serviceResult, HttpRequestMessage request)
		{
			var sessionDto = ObjectToObjectMapper.Map<GetSessionResult, SessionModel>(serviceResult);
			// These assignments come after the bulk map, so they replace whatever it put in these
			// four properties.
			sessionDto.Language = GetLanguageMapper.MapResult(serviceResult.GetLanguageResult, request);
			sessionDto.Currency = GetCurrencyMapper.MapResult(serviceResult.GetCurrencyResult, request);
			sessionDto.BillTo = GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
			sessionDto.ShipTo = GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
			// PersonaDtos must be non-null, because Select throws on null. Only Id, Name,
			// Description and IsDefault are carried over.
			sessionDto.Personas = serviceResult.PersonaDtos.Select(o => new PersonaModel
				{
					Id = o.Id,
					Name = o.Name,
					Description = o.Description,
					IsDefault = o.IsDefault
				}).ToList();
			// Null when the session has no user profile.
			sessionDto.UserProfileId = serviceResult.UserProfileDto?.Id;
			sessionDto.Uri = UrlHelper.Link("SessionV1", null, request);

			return sessionDto;
		}
	}
}
