/*
 * Generic contract that copies one business object of type T and returns the copy.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Services.CopyServices
{
    public interface ICopyService<T> : IDependency
        where T : IBusinessObject
    {
        T Copy(T entity);
    }
}
