/*
 * Declares one synchronous call that turns a rate request into a rate response, taking test-mode
 * and logging flags.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.RatingService.Ups.Dtos;
using System.Net.Http;

namespace Jalnotec.RatingService.Ups
{
    public interface IRatingClient
    {
        RateResponse DoRequest(RateRequest request, bool testMode, bool logRatingServiceCall);
    }
}
