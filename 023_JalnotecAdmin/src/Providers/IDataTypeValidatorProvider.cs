/*
 * Returns the validator for a data type name, and carries the ISingletonLifetime marker interface
 * alongside IDependency.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Providers
{
    public interface IDataTypeValidatorProvider : ISingletonLifetime, IDependency
    {
        IDataTypeValidator GetValidatorForDataType(string dataType);
    }
}
