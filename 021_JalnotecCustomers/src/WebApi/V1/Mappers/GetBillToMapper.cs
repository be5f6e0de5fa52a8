/*
 * Maps a single bill-to request in both directions. MapParameter reads the expand and exclude
 * flags straight from the request's query string and converts the route id with ToCurrentOrGuid.
 * MapResult starts from ObjectToObjectMapper's Customer-to-BillToModel map and copies service
 * fields. It then maps Country and State through their own mappers, builds the self and ship-tos
 * links, and adds cost codes and ship-tos, which the profile's map leaves unset.
 * GetBillToCollectionMapper calls MapResult for each list item, so a change here also changes list
 * items.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Core.Interfaces.Dependency;

    public class GetBillToMapper : IGetBillToMapper, IWebApiMapper<string, GetBillToParameter, GetBillToResult, BillToModel>, IDependency, IExtension
    {
        protected readonly IGetCountryMapper GetCountryMapper;
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IGetStateMapper GetStateMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetBillToMapper(
          IGetShipToMapper getShipToMapper,
          IGetCountryMapper getCountryMapper,
          IGetStateMapper getStateMapper,
          IObjectToObjectMapper objectToObjectMapper,
          IUrlHelper urlHelper)
        {
            this.GetCountryMapper = getCountryMapper;
            this.GetShipToMapper = getShipToMapper;
            this.GetStateMapper = getStateMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetBillToParameter MapParameter(string billToId, HttpRequestMessage request)
        {
            // A missing expand or exclude gives an empty array. For
            // ?expand=CostCodes,accountsreceivable the lowercased split sets GetCostCodes and
            // GetAccountsReceivable true, and the other flags stay false.
            string[] expandParameters = request.GetQueryString("expand")?.ToLower().Split(',') ?? Array.Empty<string>();
            string[] excludeParameters = request.GetQueryString("exclude")?.ToLower().Split(',') ?? Array.Empty<string>();
            // ExcludeOneTime and ExcludeCreateNew accept either expand=excludeonetime or
            // excludecreatenew, or exclude=onetime or createnew.
            return new GetBillToParameter()
            {
                BillToId = billToId.ToCurrentOrGuid(),
                GetValidation = expandParameters.Contains("validation"),
                GetShipTos = expandParameters.Contains("shiptos"),
                GetCostCodes = expandParameters.Contains("costcodes"),
                GetAccountsReceivable = expandParameters.Contains("accountsreceivable"),
                ExcludeOneTime = expandParameters.Contains("excludeonetime") || excludeParameters.Contains("onetime"),
                ExcludeCreateNew = expandParameters.Contains("excludecreatenew") || excludeParameters.Contains("createnew")
            };
        }

        public virtual BillToModel MapResult(GetBillToResult serviceResult, HttpRequestMessage request)
        {
            // A result with no BillTo yields a null model rather than an exception, so callers
            // must accept null.
            if (serviceResult.BillTo is null)
            {
                return null;
            }

            // The links reuse the billtoid route value when the current route has one, keeping the
            // id as the caller sent it. Otherwise, as for list items, the entity Id is used.
            string billToId = request.GetRouteData().Values.TryGetValue("billtoid", out object obj) ? obj.ToString() : serviceResult.BillTo.Id.ToString();
            // This map ignores State, Country, ShipTos and CostCodes, and the steps below set
            // them.
            BillToModel billToModel = this.ObjectToObjectMapper.Map<Customer, BillToModel>(serviceResult.BillTo);
            billToModel.Label = serviceResult.Label;
            billToModel.Validation = serviceResult.Validation;
            billToModel.CustomerCurrencySymbol = serviceResult.CustomerCurrencySymbol;
            billToModel.IsDefault = serviceResult.IsDefault;
            billToModel.CustomerName = serviceResult.BillTo.FullName();
            billToModel.AccountsReceivable = serviceResult.AccountsReceivable;
            // Country and State are wrapped in result objects because their mappers take service
            // results, not entities.
            billToModel.Country = this.GetCountryMapper.MapResult(new GetCountryResult()
            {
                Country = serviceResult.BillTo.Country
            }, request);
            billToModel.State = this.GetStateMapper.MapResult(new GetStateResult()
            {
                State = serviceResult.BillTo.State
            }, request);
            billToModel.Uri = this.UrlHelper.Link("BillToV1", new
            {
                billToId = billToId
            }, request);
            billToModel.ShipTosUri = this.UrlHelper.Link("ShipTosV1", new
            {
                billToId = billToId
            }, request);
            // Cost codes are read from the entity's CustomerCostCodes only when expand contains
            // costcodes. The test is run again on the query string here and does not use the
            // GetCostCodes flag.
            if ((request.GetQueryString("expand") ?? string.Empty).ToLower().Split(',').Contains("costcodes"))
            {
                billToModel.CostCodes = this.ObjectToObjectMapper.Map<IList<CustomerCostCode>, IList<CostCodeModel>>(serviceResult.BillTo.CustomerCostCodes.ToList()).ToList();
            }
            // GetShipToMapper maps each ship-to result the service returned. When none were
            // returned, ShipTos stays as the model created it.
            foreach (GetShipToResult result in serviceResult.GetShipToResults)
            {
                billToModel.ShipTos.Add(this.GetShipToMapper.MapResult(result, request));
            }
            // Properties is copied after the object map, so it replaces whatever that map put
            // there.
            billToModel.Properties = serviceResult.Properties;
            return billToModel;
        }
    }
}
