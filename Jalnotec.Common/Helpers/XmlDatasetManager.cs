namespace Jalnotec.Common.Helpers
{
	using System.Data;
	using System.IO;

	/// <summary>
	/// Data sets travel between the site, the jobs and the ERP adapters as XML text with the schema
	/// written in, so column types survive the trip. Blank text reads as an empty data set.
	/// </summary>
	public static class XmlDatasetManager
	{
		public static string ConvertDatasetToXml(DataSet dataSet)
		{
			// No data set (a job without initial data) is no text, which converts back to an empty data set.
			if (dataSet == null)
			{
				return string.Empty;
			}

			using (var writer = new StringWriter())
			{
				dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
				return writer.ToString();
			}
		}

		public static DataSet ConvertXmlToDataset(string xml)
		{
			var dataSet = new DataSet();
			if (!string.IsNullOrWhiteSpace(xml))
			{
				using (var reader = new StringReader(xml))
				{
					dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
				}
			}

			return dataSet;
		}
	}
}
