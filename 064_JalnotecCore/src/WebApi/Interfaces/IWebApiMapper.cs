/*
 * Declares a mapper from API parameter to service parameter and from service result to API result,
 * with the HTTP request passed to both.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.WebApi.Interfaces
{
    using Jalnotec.Core.Services;

    [DependencyInterceptable]
    public interface IWebApiMapper<in TApiParameter, out TServiceParameter, in TServiceResult, out TApiResult> : IDependency, IExtension
        where TServiceParameter : ParameterBase
        where TServiceResult : ResultBase
        where TApiResult : BaseModel
    {
        TServiceParameter MapParameter(TApiParameter apiParameter, HttpRequestMessage request);

        TApiResult MapResult(TServiceResult serviceResult, HttpRequestMessage request);
    }
}
