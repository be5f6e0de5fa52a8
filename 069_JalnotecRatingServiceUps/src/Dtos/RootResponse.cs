/*
 * Outer wrapper holding a RateResponse under the RateResponse property name.
 */
namespace Jalnotec.RatingService.Ups.Dtos
{
    public class RootResponse
    {
        public RateResponse RateResponse { get; set; }
    }
}
