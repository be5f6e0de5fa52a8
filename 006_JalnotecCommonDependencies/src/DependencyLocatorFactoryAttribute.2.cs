using System;

namespace Jalnotec.Common.Dependencies
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class DependencyLocatorFactoryAttribute<TLocatorFactory> : DependencyLocatorFactoryAttribute
		where TLocatorFactory : class, IDependencyLocatorFactory, new()
	{
        public override IDependencyLocatorFactory Factory
        {
            // Each read builds a fresh factory, so callers never share an instance.
            get { return new TLocatorFactory(); }
        }
    }
}
