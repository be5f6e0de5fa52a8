using System;

namespace Jalnotec.Common.Dependencies
{
	/// <summary>
	/// Only one such attribute may be applied per assembly, since multiple use is not allowed.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class DependencyLocatorFactoryAttribute : Attribute
	{
		private readonly IDependencyLocatorFactory factory;

        /// <summary>
        /// Ranks this declaration against those of other assemblies when choosing a factory.
        /// </summary>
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

            throw new NotImplementedException();
        }
    }
}
