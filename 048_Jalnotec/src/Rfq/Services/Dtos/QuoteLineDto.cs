/*
 * Quote line with the same shape as a cart line.
 */
namespace Jalnotec.Rfq.Services.Dtos
{
  using Jalnotec.Cart.Services.Dtos;

  public class QuoteLineDto : CartLineDto
  {
  }
}
