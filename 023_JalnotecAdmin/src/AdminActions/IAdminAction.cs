/*
 * Contract for an admin action: it exposes a name, an Angular directive, a master-edit flag and an
 * associated type, validates a single entity key, and executes either on one key or on a set of
 * selected keys.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.AdminActions
{
    public interface IAdminAction : IDependency
    {
        string Name { get; }

        string AngularDirective { get; }

        bool DisallowMasterEdit { get; }

        Type GetAssociatedType();

        bool Validate(Guid entityKey);

        AdminActionReturnModel Execute(Guid entityKey);

        AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys);
    }
}
