namespace Jalnotec.Common.Dependencies
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;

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
				.SelectMany(GetFactoryAttributes)
				.OrderBy(o => o.SortOrder)
				.FirstOrDefault();

			return attribute?.Factory.CreateDependencyLocator() ?? new DefaultDependencyLocator();
		}

		/// <summary>
		/// An assembly whose attributes name types that cannot be loaded declares no factory.
		/// </summary>
		private static DependencyLocatorFactoryAttribute[] GetFactoryAttributes(Assembly assembly)
		{
			try
			{
				return assembly.GetCustomAttributes(typeof(DependencyLocatorFactoryAttribute), false).Cast<DependencyLocatorFactoryAttribute>().ToArray();
			}
			catch (Exception ex) when (ex is FileNotFoundException || ex is FileLoadException || ex is TypeLoadException)
			{
				return new DependencyLocatorFactoryAttribute[0];
			}
		}
	}
}
