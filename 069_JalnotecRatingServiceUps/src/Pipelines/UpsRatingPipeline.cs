/*
 * Runs the UPS rating pipes through the injected factory. Each call starts from a new result, so
 * no state carries over from one rating to the next.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.RatingService.Ups.Pipelines.Parameters;
using Jalnotec.RatingService.Ups.Pipelines.Results;

namespace Jalnotec.RatingService.Ups.Pipelines
{
	public class UpsRatingPipeline : IUpsRatingPipeline
	{
		private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

		public UpsRatingPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
		{
			_pipeAssemblyFactory = pipeAssemblyFactory;
		}

		public UpsRatingResult GetUpsRating(UpsRatingParameter parameter)
		{
			var result = new UpsRatingResult();

			// The caller receives the factory's return value, not the local result object.
			return _pipeAssemblyFactory.ExecutePipeline(parameter, result);
		}
	}
}
