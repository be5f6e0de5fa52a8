/*
 * Reads one of these settings back out of a validator as an untyped object, under a singleton
 * lifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.ApplicationDictionary.Internal
{
    public interface IDataTypeValidatorValidationValueReader : ISingletonLifetime
    {
        object GetValidationValue(IDataTypeValidator dataTypeValidator, DataTypeValidationValueType validationType);
    }
}
