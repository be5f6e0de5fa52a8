/*
 * Declares a visibility check over a business object and an untyped context list, returning a
 * bool.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface IProductVisibilityRulesEngine : IDependency
    {
        bool Execute(IBusinessObject objectToValidate, List<object> context);
    }
}
