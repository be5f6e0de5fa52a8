namespace Jalnotec.Common.Dependencies
{
	using System;
	using System.Linq;

	/// <summary>
	/// The process-wide locator. It is made once, by the factory that a loaded assembly names in
	/// its DependencyLocatorFactoryAttribute (the lowest SortOrder wins), else it is the
	/// DefaultDependencyLocator over the container the start set up.
	/// </summary>
	public static class DependencyLocator
	{
		private static readonly Lazy<IDependencyLocator> Locator = new Lazy<IDependencyLocator>(CreateLocator);

		public static IDependencyLocator Current => Locator.Value;

		private static IDependencyLocator CreateLocator()
		{
			var attribute = AppDomain.CurrentDomain.GetAssemblies()
				.Where(o => !o.IsDynamic)
				.SelectMany(o => o.GetCustomAttributes(typeof(DependencyLocatorFactoryAttribute), false).Cast<DependencyLocatorFactoryAttribute>())
				.OrderBy(o => o.SortOrder)
				.FirstOrDefault();

			return attribute?.Factory.CreateDependencyLocator() ?? new DefaultDependencyLocator();
		}
	}
}
