using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services.CopyServices
{
    public interface ICopyServiceFactory : IDependency
    {
        /// <summary>
        /// The copy service registered for the type: its own where one is written, else the
        /// entity copy service.
        /// </summary>
        ICopyService<T> GetCopyService<T>()
            where T : IBusinessObject;
    }
}
