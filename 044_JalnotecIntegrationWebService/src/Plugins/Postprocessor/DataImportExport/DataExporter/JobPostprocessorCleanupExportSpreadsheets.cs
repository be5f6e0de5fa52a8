/*
 * A cleanup postprocessor registered as "CleanupExportSpreadsheets". It keeps the base data-set
 * cleanup and changes only which files are chosen, asking storage for the import/export files that
 * expired relative to the boundary date.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter
{
	using System;
	using System.Collections.Generic;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Integration.WebService.Interfaces;

	[DependencyName("CleanupExportSpreadsheets")]
	public class JobPostprocessorCleanupExportSpreadsheets : JobPostprocessorCleanupDataSets
	{
		public JobPostprocessorCleanupExportSpreadsheets(IDataSetStorage dataSetStorage)
			: base(dataSetStorage)
		{
		}

		protected override IEnumerable<string> GetFilesToDelete(DateTime deleteDateBoundary)
		{
			return this.DataSetStorage.ExpiredImportExportFiles(deleteDateBoundary);
		}
	}
}
