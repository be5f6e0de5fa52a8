/*
 * Answers a single-brand request by running the brand collection service for that BrandId and
 * taking its only per-brand result. Errors from the collection call are passed through, and any
 * result count other than one becomes ItemNotFound.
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
        public override int Order
        {
            get
            {
                return 500;
            }
        }
        public override GetBrandResult Execute(IUnitOfWork unitOfWork, GetBrandParameter parameter, GetBrandResult result)
        { 
            // Only the id and the three flags are passed; the collection parameter's other fields,
            // such as Sort, Randomize and Language, keep their defaults.
            var brandCollectionResult = this.brandService.GetBrandCollection(new GetBrandCollectionParameter
            {
                BrandId = parameter.BrandId,
                GetTopSellers = parameter.GetTopSellers,
                GetHtmlContent = parameter.GetHtmlContent,
                GetCustomProperties = parameter.GetCustomProperties
            });
            if (brandCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetBrandResult>(result, brandCollectionResult.SubCode, brandCollectionResult.Message);
            }

            // Zero results and several results both count as not found; the collection search
            // itself already rejects a BrandId that matches other than one facet.
            if (brandCollectionResult.GetBrandResults.Count != 1)
            {
                return this.CreateErrorServiceResult<GetBrandResult>(result, SubCode.ItemNotFound, null);
            }

            // The passed-in result object is replaced, so NextHandler receives the collection's
            // GetBrandResult instance rather than the one this handler was given.
            result = brandCollectionResult.GetBrandResults.First();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

    }
}
