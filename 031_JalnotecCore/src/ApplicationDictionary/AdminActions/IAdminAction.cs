/*
 * Contract for an admin action: name, optional directive, its entity type, a validation check, and
 * execution for one key or several.
 */
namespace Jalnotec.Core.ApplicationDictionary.AdminActions
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IAdminAction : IDependency
    {
        string Name { get; }

        string AngularDirective { get; }

        Type GetAssociatedType();

        bool Validate(Guid entityKey);

        AdminActionReturnModel Execute(Guid entityKey);

        AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys);
    }
}
