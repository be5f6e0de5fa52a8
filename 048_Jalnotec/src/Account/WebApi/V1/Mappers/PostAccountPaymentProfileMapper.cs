/*
 * Converts a payment-profile POST between the API model and the service layer. MapParameter copies
 * the body onto a new add parameter, using an empty model when the body is null. MapResult copies
 * the created profile into a new API model and links it to the AccountPaymentProfileV1 route by
 * its Id.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PostAccountPaymentProfileMapper
        : IPostAccountPaymentProfileMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public PostAccountPaymentProfileMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        #endregion

        public virtual AddAccountPaymentProfileParameter
            MapParameter(AccountPaymentProfileModel apiParameter, HttpRequestMessage httpRequestMessage)
        {
            // Unlike the update path, no id is read from the route; the service gets only what the
            // body carries.
            var serviceParameters = new AddAccountPaymentProfileParameter();

            return this.ObjectToObjectMapper.Map(
                apiParameter ?? new AccountPaymentProfileModel(),
                serviceParameters);
        }

        public virtual AccountPaymentProfileModel
            MapResult(AddAccountPaymentProfileResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = new AccountPaymentProfileModel();
            apiResult = this.ObjectToObjectMapper.Map(serviceResult.UserPaymentProfile, apiResult);

            // The link uses the Id mapped from the created profile, so the Uri addresses the new
            // record.
            apiResult.Uri = this.UrlHelper.Link(
                "AccountPaymentProfileV1",
                new { accountPaymentProfileId = apiResult.Id },
                request);

            return apiResult;
        }
    }
}
