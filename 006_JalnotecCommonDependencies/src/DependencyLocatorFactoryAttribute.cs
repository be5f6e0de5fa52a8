/*
 * Assembly-level attributes that supply an IDependencyLocatorFactory through Factory, built either
 * from the DependencyLocatorFactoryType property or from a generic type argument.
 */
using System;

namespace Jalnotec.Common.Dependencies
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class DependencyLocatorFactoryAttribute : Attribute
	{
		private IDependencyLocatorFactory factory;

        public int SortOrder { get; set; }

		public virtual Type DependencyLocatorFactoryType { get; set; }

        public virtual IDependencyLocatorFactory Factory
        {
            get { return this.EnsureFactory(); }
        }

        private IDependencyLocatorFactory EnsureFactory()
        {
            if (this.factory != null)
            {
                return this.factory;
            }

            if (this.DependencyLocatorFactoryType != null)
            {
                // The instance is made once with the type's public parameterless constructor and
                // cached in the field, so later reads return that same instance.
                return this.factory = (IDependencyLocatorFactory)Activator.CreateInstance(this.DependencyLocatorFactoryType);
            }

            // Reached when there is neither a cached factory nor a type set.
            throw new NotImplementedException();
        }
    }

	[AttributeUsage(AttributeTargets.Assembly)]
	public class DependencyLocatorFactoryAttribute<TLocatorFactory> : DependencyLocatorFactoryAttribute
		where TLocatorFactory : class, IDependencyLocatorFactory, new()
	{
        public override IDependencyLocatorFactory Factory
        {
            // Builds a new factory on each read and bypasses the base class cache.
            get { return new TLocatorFactory(); }
        }
    }
}
