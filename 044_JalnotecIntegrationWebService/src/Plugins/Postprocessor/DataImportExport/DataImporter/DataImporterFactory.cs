/*
 * Resolves the importer for an import job by name through the dependency locator and equips it
 * with the job, logger and spreadsheet that the caller supplies. The factory is a singleton that
 * holds only its two services, so everything specific to a job is set on each importer it returns.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
	using System;
	using System.Linq;
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Entities;
	using Jalnotec.Integration.WebService.Interfaces;
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

	public class DataImporterFactory : IDataImporterFactory, ISingletonLifetime
	{
		protected readonly IEntityDefinitionHelper EntityDefinitionHelper;
		protected readonly IDependencyLocator DependencyLocator;

		public DataImporterFactory(IDependencyLocator dependencyLocator, IEntityDefinitionHelper entityDefinitionHelper)
		{
			this.EntityDefinitionHelper = entityDefinitionHelper;
			this.DependencyLocator = dependencyLocator;
		}

		/// <summary>
		/// Picks the importer as the exporter factory picks its exporter: "Entity.Property" by that
		/// property's type name, the first letter upper-cased, else "Default"; and hands it the job,
		/// its logger and the spreadsheet.
		/// </summary>
		public IDataImporter GetDataImporter(string importerName, IntegrationJob integrationJob, IJobLogger jobLogger, ISpreadsheetService spreadsheetService)
		{
			if (importerName == null)
			{
				throw new ArgumentNullException(nameof(importerName));
			}

			IDataImporter dataImporter;
			try
			{
				// E.g. "Customer.Addresses" asks the entity definitions for the Addresses
				// property's type name and uses that instead; a name without a dot is used as
				// given.
				var importerNameSplit = importerName.Split('.').Select(o => o.Trim()).ToList();
				if (importerNameSplit.Count > 1)
				{
					importerName = this.EntityDefinitionHelper.GetPropertyTypeName(importerNameSplit[0], importerNameSplit[1]);
				}

				// E.g. "product" becomes "Product" before the lookup.
				importerName = importerName.Substring(0, 1).ToUpperInvariant() + importerName.Substring(1);
				dataImporter = this.DependencyLocator.GetInstance<IDataImporter>(importerName);
			}
			catch (ActivationException)
			{
				// A name that the locator cannot activate falls back to the importer registered as
				// "Default".
				dataImporter = this.DependencyLocator.GetInstance<IDataImporter>("Default");
			}

			dataImporter.IntegrationJob = integrationJob;
			dataImporter.JobLogger = jobLogger;
			dataImporter.SpreadsheetService = spreadsheetService;
			return dataImporter;
		}
	}
}
