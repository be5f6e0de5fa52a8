/*
 * Declares one sharing call taking ShareEntityParameter and returning ShareEntityResult, without
 * the DependencyInterceptable attribute.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;

namespace Jalnotec.Email.Services
{
    public interface IShareEntityService : IDependency
    {
        ShareEntityResult ShareEntity(ShareEntityParameter parameter);
    }
}
