/*
 * Names the generic web API mapper contract closed over a string and the setup request parameter,
 * result and model types.
 */
namespace Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using Jalnotec.PunchOut.WebApi.V1.ApiModels;

    public interface ISetupRequestMapper : IWebApiMapper<string, SetupRequestParameter, SetupRequestResult, SetupRequestModel>
    {
    }
}
