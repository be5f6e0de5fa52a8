/*
 * Reads a vendor's name and then its vendor number, as plain dense strings, from one record.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class Vendor : Model
    {
        public DenseString Name { get; }

        public DenseString VendorNumber { get; }

        internal Vendor(DeduperRecord record)
            : base(record)
        {
            Name = record.GetDenseString();
            VendorNumber = record.GetDenseString();
        }
    }
}
