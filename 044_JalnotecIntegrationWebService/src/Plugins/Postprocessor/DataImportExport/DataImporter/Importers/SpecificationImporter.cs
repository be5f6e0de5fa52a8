/*
 * An importer registered as "Specification" that overrides how existing rows are matched. It
 * guarantees that the Id, productId and categoryId columns exist in every row's property set,
 * adding them with null values when the spreadsheet lacks them.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
	using System.Collections.Generic;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Interfaces;
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

	[DependencyName("Specification")]
	public class SpecificationImporter : DefaultImporter
	{
		public SpecificationImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, IEntityValidator entityValidator, IDataContentHelper dataContentHelper)
			: base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper)
		{
		}

		/// <summary>
		/// These four columns replace the base importer's key columns for this entity.
		/// </summary>
		protected override IEnumerable<string> GetPrimaryKeyColumns(string entityName)
		{
			return new List<string>() { "Id", "productId", "categoryId", "name" };
		}
		protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
		{
			// Only missing keys are added; a value the spreadsheet already supplied is never
			// overwritten. The "name" key is not added here.
			var properties = base.GetProperties(entityName, spreadsheetProperties);

			if (!properties.ContainsKey("Id"))
			{
				properties.Add("Id", null);
			}

			if (!properties.ContainsKey("productId"))
			{
				properties.Add("productId", null);
			}

			if (!properties.ContainsKey("categoryId"))
			{
				properties.Add("categoryId", null);
			}

			return properties;
		}
	}
}
