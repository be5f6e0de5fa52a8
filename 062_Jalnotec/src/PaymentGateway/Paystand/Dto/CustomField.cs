/*
 * Paystand custom field descriptor holding an id, a field name and a field key.
 */
namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class CustomField
    {
        public string Id { get; set; }

        public string FieldName { get; set; }

        public string FieldKey { get; set; }
    }
}
