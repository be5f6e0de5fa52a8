/*
 * Turns an account lookup request into the service parameter, and the service's account result
 * into the API model with its own link. The expand query value switches on loading approvers and
 * roles. The result side uses the profile's GetAccountResult-to-AccountModel map, then adds the
 * approver name and Uri.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using System.Linq;
using System.Net.Http;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    public class GetAccountMapper : Interfaces.IGetAccountMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetAccountMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetAccountParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {

            // The expand value is lowercased and split on commas, so "Roles,Approvers" turns on
            // both flags. A missing value leaves an empty array and both flags false.
            string[] expand = request.GetQueryString("expand")?.ToLower().Split(',') ?? System.Array.Empty<string>();
            string approversUsernameFilter = request.GetQueryString("approversUsernameFilter");

            GetAccountParameter getAccountParameter = new GetAccountParameter()
            {
                Id = apiParameter.ToCurrentOrGuid(),
                GetAvailableApprovers = expand.Contains("approvers"),
                GetAvailableRoles = expand.Contains("roles"),
                ApproversUsernameFilter = approversUsernameFilter
            };

            // NumberOfApprovers is set only when the query value parses as an int; otherwise the
            // parameter keeps its default.
            if (int.TryParse(request.GetQueryString("numberOfApprovers"), out var numberOfApprovers))
            {
                getAccountParameter.NumberOfApprovers = numberOfApprovers;
            }

            return getAccountParameter;
        }

        public virtual AccountModel MapResult(GetAccountResult serviceResult, HttpRequestMessage request)
        {
            var model = this.ObjectToObjectMapper.Map<GetAccountResult, AccountModel>(serviceResult);

            // An account with no user profile or no approver profile gets an empty approver name
            // instead of null.
            model.Approver = serviceResult.UserProfile?.ApproverUserProfile?.UserName ?? string.Empty;

            // The Uri is built from the mapped Id, so it follows whatever the profile put into
            // model.Id.
            model.Uri = this.UrlHelper.Link("AccountV1", new { id = model.Id }, request);

            return model;
        }
    }
}
