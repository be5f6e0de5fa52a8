/*
 * Types the VmiUser update: VmiUserModel is both input and output, with UpdateVmiUserParameter and
 * UpdateVmiUserResult as the service-side types.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Plugins.Utilities;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;

    public interface IPatchVmiUserMapper : IWebApiMapper<VmiUserModel, UpdateVmiUserParameter, UpdateVmiUserResult, VmiUserModel>
    {
    }
}
