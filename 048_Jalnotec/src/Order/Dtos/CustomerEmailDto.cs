/*
 * Holds a customer number along with a customer email and a user email.
 */
using System.Web;

namespace Jalnotec.Order.Dtos
{
    public class CustomerEmailDto
    {
        public string CustomerNumber { get; set; }

        public string CustomerEmail { get; set; }

        public string UserEmail { get; set; }
    }
}
