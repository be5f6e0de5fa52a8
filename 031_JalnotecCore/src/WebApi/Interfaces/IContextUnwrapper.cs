using System.Net.Http;
using JalnoTec.Model.Core;
using JalnoTec.Model.Interfaces.Dependency;

namespace Jalnotec.Core.WebApi.Interfaces
{
    public interface IContextUnwrapper : IDependency
    {
        CurrentContext UnwrapContext(HttpRequestMessage request);
    }
}
