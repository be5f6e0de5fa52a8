/*
 * Common base for payment and error responses, so a client call can return either one.
 */
namespace Jalnotec.PaymentGateway.Bambora.Models
{
	public abstract class Response
	{
		protected Response() { }
	}
}
