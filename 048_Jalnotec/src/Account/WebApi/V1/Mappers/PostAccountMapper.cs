/*
 * Converts an account-creation POST between the API account model and the service layer.
 * MapParameter passes the email, user name, password and activation flag to the parameter's
 * constructor, then copies the rest of the model onto it with the object mapper. MapResult builds
 * the account model through the get-account mapper, then adds the password, the bill-to and
 * ship-to ids, and a link.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;

    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PostAccountMapper : IPostAccountMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IGetAccountMapper GetAccountMapper;
        protected readonly IUrlHelper UrlHelper;

        public PostAccountMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IGetAccountMapper getAccountMapper,
            IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.GetAccountMapper = getAccountMapper;
            this.UrlHelper = urlHelper;
        }

        #endregion

        public virtual AddAccountParameter MapParameter(AccountModel apiParameter, HttpRequestMessage httpRequestMessage)
        {
            // An omitted RequiresActivation becomes false. apiParameter must not be null, because
            // its members are read directly.
            var serviceParameter = new AddAccountParameter(
                apiParameter.Email,
                apiParameter.UserName,
                apiParameter.Password,
                apiParameter.RequiresActivation ?? false);

            return this.ObjectToObjectMapper.Map<AccountModel, AddAccountParameter>(apiParameter, serviceParameter);
        }

        public virtual AccountModel MapResult(AddAccountResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.GetAccountMapper.MapResult(serviceResult.GetAccountResult, request);
            // The password is echoed back only for guest accounts; all other accounts get an empty
            // string.
            apiResult.Password = apiResult.IsGuest ? serviceResult.Password : string.Empty;
            // BillTo and ShipTo must be present on the result, because their Id is read without a
            // null check.
            apiResult.BillToId = serviceResult.BillTo.Id;
            apiResult.ShipToId = serviceResult.ShipTo.Id;
            // The link always targets the "current" account (the route's accountid), not the new account's own id.
            apiResult.Uri = this.UrlHelper.Link(
                "AccountV1",
                new
                {
                    accountid = "current"
                },
                request);

            return apiResult;
        }
    }
}
