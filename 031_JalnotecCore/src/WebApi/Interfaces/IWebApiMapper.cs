/*
 * Maps an API parameter to a service parameter and a service result back to an API model, each
 * given the current request.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.WebApi.Interfaces
{
    /// <summary>
    /// Variance follows use: mapped inputs are contravariant and mapped outputs covariant.
    /// </summary>
    public interface IWebApiMapper<in TApiParameter, out TServiceParameter, in TServiceResult, out TApiResult> : IDependency
        where TServiceParameter : ParameterBase
        where TServiceResult : ResultBase
        where TApiResult : BaseModel
    {
        TServiceParameter MapParameter(TApiParameter apiParameter, HttpRequestMessage request);

        TApiResult MapResult(TServiceResult serviceResult, HttpRequestMessage request);
    }
}
