/*
 * Supplies admin actions, either all of them or those for a given type, as lists.
 */
namespace Jalnotec.Core.ApplicationDictionary.AdminActions
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IAdminActionProvider : IDependency
    {
        IList<IAdminAction> GetActions();

        IList<IAdminAction> GetActionsForType(Type type);
    }
}
