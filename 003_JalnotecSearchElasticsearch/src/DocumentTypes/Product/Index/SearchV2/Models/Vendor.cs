/*
 * Builds a vendor from a deduper record: the Model base first, then the name followed by the
 * vendor number.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
	internal sealed class Vendor : Model
	{
		public DenseString Name { get; }
		public DenseString VendorNumber { get; }

		public Vendor(DeduperRecord record)  : base(record)
		{
			this.Name = record.GetDenseString();
			this.VendorNumber = record.GetDenseString();
		}
	}
}
