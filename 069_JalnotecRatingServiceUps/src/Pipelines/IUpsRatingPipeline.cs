/*
 * Declares an IDependency that maps a UPS rating parameter to a UPS rating result in one
 * synchronous call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.RatingService.Ups.Pipelines.Parameters;
using Jalnotec.RatingService.Ups.Pipelines.Results;

namespace Jalnotec.RatingService.Ups.Pipelines
{
    public interface IUpsRatingPipeline : IDependency
    {
        UpsRatingResult GetUpsRating(UpsRatingParameter parameter);
    }
}
