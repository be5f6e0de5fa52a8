/*
 * Builds display strings from a Customer, returning an empty string for a null customer.
 */
namespace Jalnotec.Data.Entities.Extensions
{
    public static class CustomerExtensions
    {
        public static string FullName(this Customer customer)
        {
            if (customer == null)
            {
                return string.Empty;
            }

            // Trim removes only the outer spaces, so a blank LastName between a company name and a
            // first name leaves two spaces.
            return (customer.CompanyName + " " + customer.LastName + " " + customer.FirstName).Trim();
        }

        public static string FullAddress(this Customer customer)
        {
            if (customer == null)
            {
                return string.Empty;
            }

            // Not trimmed. A null State adds an empty part, so the text contains ", ,".
            return customer.Address1 + ", " + customer.City + ", " + customer.State?.Name + ", " + customer.PostalCode;
        }
    }
}
