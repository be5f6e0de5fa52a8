/*
 * Resolves a named data exporter from the dependency locator and gives it the caller's data
 * service. A dotted name such as "Entity.Property" is first replaced by the type name of that
 * property. The first letter is then upper-cased to match the registered name. If activation
 * fails, the exporter registered as "Default" is used instead.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter
{
	using System;
	using System.Linq;
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

	public class DataExporterFactory : IDataExporterFactory, ISingletonLifetime
	{
		protected readonly IEntityDefinitionHelper EntityDefinitionHelper;
		protected readonly IDependencyLocator DependencyLocator;

		public DataExporterFactory(IDependencyLocator dependencyLocator, IEntityDefinitionHelper entityDefinitionHelper)
		{
			this.EntityDefinitionHelper = entityDefinitionHelper;
			this.DependencyLocator = dependencyLocator;
		}

		public IDataExporter GetDataExporter(string exporterName, ILinqDataService dataService)
		{
			if (exporterName == null)
			{
				throw new ArgumentNullException(nameof(exporterName));
			}

			IDataExporter dataExporter;
			try
			{
				// Each segment is trimmed, and only the first two are used: " Product . Category "
				// yields ["Product", "Category"], which is then looked up as an entity and
				// property pair.
				var exporterNameSplit = exporterName.Split('.').Select(o => o.Trim()).ToList();
				if (exporterNameSplit.Count > 1)
				{
					exporterName = this.EntityDefinitionHelper.GetPropertyTypeName(exporterNameSplit[0], exporterNameSplit[1]);
				}

				// Upper-cases only the first character, so "product" becomes "Product".
				exporterName = exporterName.Substring(0, 1).ToUpperInvariant() + exporterName.Substring(1);
				dataExporter = this.DependencyLocator.GetInstance<IDataExporter>(exporterName);
			}
			catch (ActivationException)
			{
				// Only activation failures fall back to the default exporter; any other exception
				// from the lookup or the name handling propagates to the caller.
				dataExporter = this.DependencyLocator.GetInstance<IDataExporter>("Default");
			}

			// The data service is assigned after resolution, so the fallback exporter receives it
			// too.
			dataExporter.DataService = dataService;
			return dataExporter;
		}
	}
}
