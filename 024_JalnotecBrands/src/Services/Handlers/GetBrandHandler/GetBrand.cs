/*
 * Looks up one brand by handing its id and detail flags to the brand collection service, then
 * passes the single matching brand result to the next handler. Failures from the collection call
 * are passed through unchanged, and any count other than one becomes a not-found error.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandHandler
{
	[DependencyName("GetBrand")]
	public sealed class GetBrand : HandlerBase<GetBrandParameter, GetBrandResult>
	{
		private readonly IBrandService brandService;

		public GetBrand(IBrandService brandService)
		{
			this.brandService = brandService;
		}

		public override int Order => 500;

		public override GetBrandResult Execute(IUnitOfWork unitOfWork, GetBrandParameter parameter, GetBrandResult result)
		{
			var collectionResult = brandService.GetBrandCollection(new GetBrandCollectionParameter
			{
				BrandId = parameter.BrandId,
				GetTopSellers = parameter.GetTopSellers,
				GetHtmlContent = parameter.GetHtmlContent,
				GetCustomProperties = parameter.GetCustomProperties,
			});

			// Passes the collection call's sub code and message through unchanged, so the caller
			// sees why the lookup failed.
			if (collectionResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, collectionResult.SubCode, collectionResult.Message);
			}

			// An empty collection and a collection with several entries both count as not found,
			// so a brand id that somehow matched two rows is still rejected.
			if (collectionResult.GetBrandResults.Count != 1)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound);
			}

			// The collection's own item replaces the incoming result object, so nothing set on the
			// original result reaches the next handler.
			result = collectionResult.GetBrandResults.First();

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
