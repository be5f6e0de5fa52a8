/*
 * Builds a control type view model for a property definition; the label override and the expanded
 * entity are optional and default to null.
 */
using Jalnotec.Admin.Models;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Providers
{
    public interface IControlTypeViewModelProvider : IDependency
    {
        ControlTypeViewModel GetControlTypeViewModel(PropertyDefinitionDto propertyDefinition, string? overriddenLabel = null, string? expandEntity = null);
    }
}
