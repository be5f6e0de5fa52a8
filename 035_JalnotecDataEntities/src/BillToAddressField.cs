/*
 * Maps the fields inherited from AddressFieldBase to the BillToAddressField table.
 */
namespace Jalnotec.Data.Entities
{
  using System.ComponentModel.DataAnnotations.Schema;

  [Table("BillToAddressField")]
  public class BillToAddressField : AddressFieldBase
  {
  }
}
