/*
 * Code and description pair for an alert, without any serializer attributes.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    public class Alert
	{
        public string Code { get; set; }

        public string Description { get; set; }
	}
}
