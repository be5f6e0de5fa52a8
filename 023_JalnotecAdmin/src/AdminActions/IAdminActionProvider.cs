/*
 * Supplies admin actions, either the whole set or only those returned for a given type.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.AdminActions
{
    public interface IAdminActionProvider : IDependency
    {
        IList<IAdminAction> GetActions();

        IList<IAdminAction> GetActionsForType(Type type);
    }
}
