/*
 * A validator that says which types it applies to, exposes its data-annotation attributes,
 * validates a value into error messages, and takes named settings through SetValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.ApplicationDictionary
{
    public interface IDataTypeValidator : IMultiInstanceDependency
    {
        bool IsAllowedForType(Type type);

        IEnumerable<ValidationAttribute> GetValidationAttributes();

        IEnumerable<string> Validate(object value);

        string GetPatternErrorMessage();

        void SetValue<T>(string name, T value);
    }
}
