/*
 * Abstract base for admin actions tied to one entity type T, which must derive from EntityBase.
 */
namespace Jalnotec.Admin.AdminActions
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Data.Entities;

    public abstract class BaseAdminAction<T> : IAdminAction
        where T : EntityBase
    {
        public abstract string Name { get; }

        public abstract AdminActionReturnModel Execute(Guid entityKey);

        public abstract AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys);

        /// <summary>
        /// These virtual getters have no setter, so they return null and false unless a subclass
        /// overrides them.
        /// </summary>
        public virtual string AngularDirective { get; }

        public virtual bool DisallowMasterEdit { get; }

        /// <summary>
        /// Returns typeof(T), so the associated type comes from the generic argument, not a stored
        /// value.
        /// </summary>
        public Type GetAssociatedType()
        {
            return typeof(T);
        }

        /// <summary>
        /// Default validation accepts every key; subclasses override it to reject entities.
        /// </summary>
        public virtual bool Validate(Guid entityKey)
        {
            return true;
        }
    }
}
