/*
 * Translates a payment-profile PATCH between the web API model and the service layer. MapParameter
 * builds the update parameter with the profile id taken from the accountPaymentProfileId route
 * value, then copies the request body onto it with the object mapper. MapResult copies the updated
 * profile from the service result into a new API model and sets its Uri to the
 * AccountPaymentProfileV1 route for that profile's id.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PatchAccountPaymentProfileMapper
        : IPatchAccountPaymentProfileMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PatchAccountPaymentProfileMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper,
            IRouteDataProvider routeDataProvider)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
            this.RouteDataProvider = routeDataProvider;
        }

        #endregion

        public virtual UpdateAccountPaymentProfileParameter
            MapParameter(AccountPaymentProfileModel apiParameter, HttpRequestMessage httpRequestMessage)
        {
            // The route segment, converted by ToGuid, identifies which profile is being updated.
            var serviceParameters = new UpdateAccountPaymentProfileParameter
            {
                AccountPaymentProfileId = this.RouteDataProvider.GetRouteValue(httpRequestMessage, "accountPaymentProfileId").ToGuid()
            };

            // A null body is replaced with an empty model, so the mapping still runs and the
            // parameter carrying the route id is returned.
            return this.ObjectToObjectMapper.Map(
                apiParameter ?? new AccountPaymentProfileModel(),
                serviceParameters);
        }

        public virtual AccountPaymentProfileModel
            MapResult(UpdateAccountPaymentProfileResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = new AccountPaymentProfileModel();
            apiResult = this.ObjectToObjectMapper.Map(serviceResult.UserPaymentProfile, apiResult);

            // The link is built from the mapped Id, so it points at the profile the service
            // returned.
            apiResult.Uri = this.UrlHelper.Link(
                "AccountPaymentProfileV1",
                new { accountPaymentProfileId = apiResult.Id },
                request);

            return apiResult;
        }
    }
}
