/*
 * Answers a single brand product line request by reusing the collection service. It asks for the
 * brand's product lines filtered to one ProductLineId and passes on any error from that call. It
 * then hands the one matching item to the next handler as the result.
 */
namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineHandler
{
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetBrandProductLine")]
    public sealed class GetBrandProductLine : HandlerBase<GetBrandProductLineParameter, GetBrandProductLineResult>
    {
        private readonly IBrandService brandService;

        public GetBrandProductLine(IBrandService brandService)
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

        public override GetBrandProductLineResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineParameter parameter, GetBrandProductLineResult result)
        {
            // Only BrandId, ProductLineId and GetCustomProperties are carried over to the
            // collection request.
            var brandProductLineCollectionResult = brandService.GetBrandProductLineCollection(new GetBrandProductLineCollectionParameter { BrandId = parameter.BrandId, ProductLineId = parameter.ProductLineId, GetCustomProperties = parameter.GetCustomProperties });
            if (brandProductLineCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, brandProductLineCollectionResult.SubCode, brandProductLineCollectionResult.Message);
            }

            // Zero matches and more than one match are both reported as ItemNotFound. For example,
            // a count of 2 fails here just as a count of 0 does.
            if (brandProductLineCollectionResult.GetBrandProductLineResults.Count != 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.ItemNotFound);
            }

            // The incoming result object is replaced, not filled in, so anything set on it earlier
            // is not seen by later handlers.
            result = brandProductLineCollectionResult.GetBrandProductLineResults.First();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
