namespace Jalnotec.Data.Providers.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Reflection;
    using Jalnotec.Data.Interfaces;

    /// <summary>
    /// Validates entity values against the data annotations on the entity type's properties (such as
    /// Required and StringLength), the checks the commerce context makes before it saves.
    /// </summary>
    public class EntityValidator : IEntityValidator
    {
        public bool ValidationEnabled => true;

        public Dictionary<string, string> Validate(Type type, Dictionary<string, object> values, bool isAdded)
        {
            var errors = new Dictionary<string, string>();
            var valuesByName = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);

            foreach (var property in type.GetProperties())
            {
                // Only the values handed in are checked; a property missing from them is left alone.
                if (!valuesByName.TryGetValue(property.Name, out var value))
                {
                    continue;
                }

                foreach (var attribute in property.GetCustomAttributes<ValidationAttribute>(true))
                {
                    if (!attribute.IsValid(value))
                    {
                        errors[property.Name] = attribute.FormatErrorMessage(property.Name);
                        break;
                    }
                }
            }

            return errors;
        }
    }
}
