/*
 * Converts a bulk VMI-user import between the collection model and the service layer, using only
 * the object mapper in both directions.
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

    public class PostImportVmiUsersMapper : IPostImportVmiUsersMapper
    {
        #region Dependencies

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PostImportVmiUsersMapper(
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        #endregion

        public virtual ImportVmiUsersParameter MapParameter(VmiUserImportCollectionModel apiParameter, HttpRequestMessage httpRequestMessage)
        {
            // The body is copied onto a new ImportVmiUsersParameter, and the instance the mapper
            // returns is what reaches the service.
            var serviceParameters = this.ObjectToObjectMapper
                .Map<VmiUserImportCollectionModel, ImportVmiUsersParameter>(apiParameter, new ImportVmiUsersParameter());

            return serviceParameters;
        }

        public virtual VmiUserImportCollectionModel MapResult(ImportVmiUsersResult serviceResult, HttpRequestMessage request)
        {
            // Here the mapper creates the model itself from the result, so the import outcome
            // comes back in the same collection type that was posted.
            var result = this.ObjectToObjectMapper.Map<ImportVmiUsersResult, VmiUserImportCollectionModel>(serviceResult);

            return result;
        }
    }
}
