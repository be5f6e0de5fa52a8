/*
 * Turns a get-bill-to request into a service parameter and turns the service result back into a
 * BillToModel. MapParameter reads the comma-separated expand and exclude query values into boolean
 * flags. MapResult copies the customer entity through the object mapper, then fills derived
 * fields, nested country and state models, route links and, when requested, cost codes. Each
 * ship-to result goes to the injected ship-to mapper, so ship-tos are shaped the same way here as
 * in the ship-to endpoints.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    public class GetBillToMapper : IGetBillToMapper
    {
        protected readonly IGetCountryMapper GetCountryMapper;
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IGetStateMapper GetStateMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetBillToMapper(IGetShipToMapper getShipToMapper, IGetCountryMapper getCountryMapper, IGetStateMapper getStateMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.GetCountryMapper = getCountryMapper;
            this.GetShipToMapper = getShipToMapper;
            this.GetStateMapper = getStateMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetBillToParameter MapParameter(string billToId, HttpRequestMessage request)
        {
            // Lower-casing before the split makes matching case-insensitive: "ShipTos,CostCodes"
            // becomes ["shiptos","costcodes"]. A missing value yields one empty token, which
            // matches no flag. Tokens are not trimmed, so "shiptos, costcodes" leaves " costcodes"
            // unmatched.
            var expand = (request.GetQueryString("expand") ?? string.Empty).ToLower().Split(',');
            var exclude = (request.GetQueryString("exclude") ?? string.Empty).ToLower().Split(',');

            // The exclusion flags accept either spelling: the expand tokens excludeonetime and
            // excludecreatenew, or the exclude tokens onetime and createnew.
            var mapParameter = new GetBillToParameter
            {
                BillToId = billToId.ToCurrentOrGuid(),
                GetValidation = expand.Contains("validation"),
                GetShipTos = expand.Contains("shiptos"),
                GetCostCodes = expand.Contains("costcodes"),
                GetAccountsReceivable = expand.Contains("accountsreceivable"),
                ExcludeOneTime = expand.Contains("excludeonetime") || exclude.Contains("onetime"),
                ExcludeCreateNew = expand.Contains("excludecreatenew") || exclude.Contains("createnew")
            };
            return mapParameter;
        }

        public virtual BillToModel MapResult(GetBillToResult serviceResult, HttpRequestMessage request)
        {
            // A result without a bill-to maps to null, which skips the rest of the method; every
            // later step dereferences BillTo.
            if (serviceResult.BillTo == null)
            {
                return null;
            }

            // Uses the id exactly as it appears in the route, so the links reuse the caller's own
            // form of the id. When there is no route value, the entity's GUID is used instead.
            var billToId = request.GetRouteData().Values.TryGetValue("billtoid", out var result) ? result.ToString() : serviceResult.BillTo.Id.ToString();
            var model = this.ObjectToObjectMapper.Map<Jalnotec.Data.Entities.Customer, BillToModel>(serviceResult.BillTo);
            model.Label = serviceResult.Label;
            model.Validation = serviceResult.Validation;
            model.CustomerCurrencySymbol = serviceResult.CustomerCurrencySymbol;
            model.IsDefault = serviceResult.IsDefault;
            // Replaces whatever the object mapper put in CustomerName with the entity's FullName()
            // result.
            model.CustomerName = serviceResult.BillTo.FullName();
            model.AccountsReceivable = serviceResult.AccountsReceivable;
            model.Country = this.GetCountryMapper.MapResult(new Jalnotec.Websites.Services.Results.GetCountryResult { Country = serviceResult.BillTo.Country }, request);
            model.State = this.GetStateMapper.MapResult(new Jalnotec.Websites.Services.Results.GetStateResult { State = serviceResult.BillTo.State }, request);
            // Both links come from named routes and share the same billtoid value.
            model.Uri = this.UrlHelper.Link("BillToV1", new { billtoid = billToId }, request);
            model.ShipTosUri = this.UrlHelper.Link("ShipTosV1", new { billtoid = billToId }, request);

            // The query is parsed again because the flags built by MapParameter are not kept on
            // this mapper. Cost codes are mapped only when costcodes was requested; otherwise
            // CostCodes keeps whatever the object mapper left.
            var expand = (request.GetQueryString("expand") ?? string.Empty).ToLower().Split(',');
            if (expand.Contains("costcodes"))
            {
                model.CostCodes = this.ObjectToObjectMapper.Map<IList<Jalnotec.Data.Entities.CustomerCostCode>, IList<CostCodeModel>>(serviceResult.BillTo.CustomerCostCodes.ToList()).ToList();
            }

            // Appends to model.ShipTos and needs both GetShipToResults and ShipTos to be non-null.
            // The ship-to mapper returns null for a result that has no bill-to, and such a null is
            // added as it is.
            foreach (var getShipToResult in serviceResult.GetShipToResults)
            {
                model.ShipTos.Add(this.GetShipToMapper.MapResult(getShipToResult, request));
            }

            // Assigned last, so it replaces any Properties value the object mapper copied.
            model.Properties = serviceResult.Properties;

            return model;
        }
    }
}
