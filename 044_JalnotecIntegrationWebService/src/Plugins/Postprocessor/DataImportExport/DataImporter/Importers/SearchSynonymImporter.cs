/*
 * An importer registered as "SearchSynonym". It reuses the default importer's property mapping and
 * then normalises the synonym column: the comma-separated list is split, blank entries are
 * dropped, each entry is trimmed, and the entries are rejoined with bare commas.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
	using System.Collections.Generic;
	using System.Linq;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Interfaces;
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

	[DependencyName("SearchSynonym")]
	public class SearchSynonymImporter : DefaultImporter
	{
		public SearchSynonymImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, IEntityValidator entityValidator, IDataContentHelper dataContentHelper)
			: base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper)
		{
		}

		protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
		{
			var properties = base.GetProperties(entityName, spreadsheetProperties);

			var synonymColumnName = "synonym";
			// Properties come back unchanged when the base mapping has no "synonym" key or its
			// value is blank.
			if (properties.ContainsKey(synonymColumnName))
			{
				var synonyms = properties[synonymColumnName];
				if (!synonyms.IsBlank())
				{
					// Example: " a, ,b ,," splits into " a", " ", "b ". The blank entry is dropped
					// and the rest are trimmed, giving "a,b".
					var fixedSynonyms = synonyms.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries)
						.Where(x => !x.IsBlank()).Select(x => x.Trim());
					properties[synonymColumnName] = string.Join(",", fixedSynonyms);
				}
			}

			return properties;
		}
	}
}
