namespace Jalnotec.Core.ApplicationDictionary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Offers validation both as attributes and as a direct check returning messages.
    /// </summary>
    public interface IDataTypeValidator
    {
        bool IsAllowedForType(Type type);

        IEnumerable<ValidationAttribute> GetValidationAttributes();

        IEnumerable<string> Validate(object value);

        string GetPatternErrorMessage();
    }
}
