/*
 * Reads a name-value pair from the next two fields of a record; unlike the models, it reads no Id.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	internal sealed class CustomProperty
	{
		public DenseString Name { get; }

		public DenseString Value { get; }

		internal CustomProperty(DeduperRecord record)
		{
			Name = record.GetDenseString();
			Value = record.GetDenseString();
		}
	}
}
