/*
 * Runs first, at order 100: loads the brand entity by id and stores it on the result for the later
 * handlers, including CreateGetBrandProductLineResults.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
	[DependencyName("GetBrand")]
	public sealed class GetBrand : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
	{
		public override int Order => 100;

		public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
		{
			result.Brand = unitOfWork.GetRepository<Brand>().Get(parameter.BrandId);

			// A missing brand stops the chain with NotFound and the localized brand-not-found
			// message, so no search is performed.
			return result.Brand != null
				? NextHandler.Execute(unitOfWork, parameter, result)
				: CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Brand_NotFound);
		}
	}
}
