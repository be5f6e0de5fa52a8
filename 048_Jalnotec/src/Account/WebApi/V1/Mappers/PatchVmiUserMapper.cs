/*
 * Converts a VMI user PATCH between the API model and the service layer. The parameter is built by
 * passing the whole model to UpdateVmiUserParameter's constructor, and the object mapper creates a
 * new VmiUserModel from the service result.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Plugins.Utilities;

    public class PatchVmiUserMapper : IPatchVmiUserMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PatchVmiUserMapper(
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        #endregion

        public virtual UpdateVmiUserParameter MapParameter(VmiUserModel apiParameter, HttpRequestMessage request)
        {
            // No object mapping happens here; the service receives whatever the constructor takes
            // from the model.
            var serviceParameters = new UpdateVmiUserParameter(apiParameter);

            return serviceParameters;
        }
        
        public virtual VmiUserModel MapResult(UpdateVmiUserResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.ObjectToObjectMapper.Map<UpdateVmiUserResult, VmiUserModel>(serviceResult);

            return apiResult;
        }
    }
}
