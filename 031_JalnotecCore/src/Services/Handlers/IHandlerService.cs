using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.Core.Services.Handlers
{
    /// <summary>
    /// A storefront service, registered with interface interception (written from 048's
    /// IContactUsService, whose plain copy says it is "not marked for interception").
    /// </summary>
    public interface IHandlerService : IInterceptable, IDependency
    {
    }
}
