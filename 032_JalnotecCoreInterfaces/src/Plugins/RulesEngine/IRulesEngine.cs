/*
 * Evaluates a business object with an optional list of context objects and returns a bool result.
 */
namespace Jalnotec.Core.Interfaces.Plugins.RulesEngine
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IRulesEngine : IDependency
    {
        bool Execute(IBusinessObject objectToValidate, List<object> context = null);
    }
}
