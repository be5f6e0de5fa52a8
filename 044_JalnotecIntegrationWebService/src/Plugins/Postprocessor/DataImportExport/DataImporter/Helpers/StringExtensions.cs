/*
 * A string split overload that parses the value as one delimited record with the Visual Basic
 * TextFieldParser. This lets quoted fields contain delimiters; blank fields can optionally be
 * dropped.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Helpers
{
	using System.IO;
	using System.Linq;
	using Jalnotec.Common.Extensions;
	using Microsoft.VisualBasic.FileIO;

	public static class StringExtensions
	{
		public static string[] Split(this string value, bool hasFieldsEnclosedInQuotes, bool removeEmptyEntries, params string[] delimiters)
		{
			// Addition to standard Split to handle and strip commas within quotes
			string[] result;
			using (var reader = new TextFieldParser(new StringReader(value)) { HasFieldsEnclosedInQuotes = hasFieldsEnclosedInQuotes, Delimiters = delimiters })
			{
				result = reader.ReadFields();
			}
			
			// ReadFields returns null when there is nothing to read, for example for an empty
			// string. In that case the original value is returned as the only element.
			if (result == null)
			{
				result = new[] { value };
			}

			return !removeEmptyEntries ? result : result.Where(o => !o.IsBlank()).ToArray();
		}
	}
}
