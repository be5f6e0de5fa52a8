/*
 * Holds billing name, company, address and email; when ObjectHelper serializes it, each property's
 * upper-cased name becomes the key of its name/value pair.
 */
namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    public class BillTo : IBaseAuthorizedDotNetObject
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
    }
}
