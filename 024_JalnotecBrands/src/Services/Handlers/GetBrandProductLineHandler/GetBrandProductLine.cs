/*
 * Fetches one product line of a brand by calling the brand product line collection service with a
 * specific ProductLineId. It then forwards the single resulting entry to the next handler.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineHandler
{
	[DependencyName("GetBrandProductLine")]

	public sealed class GetBrandProductLine : HandlerBase<GetBrandProductLineParameter, GetBrandProductLineResult>
	{
		private readonly IBrandService brandService;

		public GetBrandProductLine(IBrandService brandService)
		{
			this.brandService = brandService;
		}

		public override int Order => 500;

		public override GetBrandProductLineResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineParameter parameter, GetBrandProductLineResult result)
		{
			// Setting ProductLineId makes the collection search skip paging and demand exactly one
			// facet. WebsiteId, Sort and Language are left unset, so Sort is null and sorting is
			// ascending.
			var getBrandProductLineCollectionResult = brandService.GetBrandProductLineCollection(
				new GetBrandProductLineCollectionParameter
				{
					BrandId = parameter.BrandId,
					ProductLineId = parameter.ProductLineId,
					GetCustomProperties = parameter.GetCustomProperties,
				});

			if (getBrandProductLineCollectionResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, getBrandProductLineCollectionResult.SubCode, getBrandProductLineCollectionResult.Message);
			}

			// The same exactly-one rule is repeated here: an empty or multi-entry list is reported
			// as NotFound.
			if (getBrandProductLineCollectionResult.GetBrandProductLineResults.Count != 1)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound);
			}

			// The collection entry replaces the incoming result object, and that entry is what
			// flows to the next handler.
			result = getBrandProductLineCollectionResult.GetBrandProductLineResults.First();

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
