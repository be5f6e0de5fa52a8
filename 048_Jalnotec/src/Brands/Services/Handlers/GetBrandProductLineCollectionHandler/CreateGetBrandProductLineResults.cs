/*
 * Turns each product line already on a brand product line collection result into its own per-line
 * result through the brand pipeline. This handler is one step in that request's chain. For each
 * line, it sends the brand, the line, the custom-property flag and the language to
 * CreateGetBrandProductLineResult and appends the item that comes back. Control passes to the next
 * handler only once every line has succeeded.
 */
namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Pipelines;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("CreateGetBrandProductLineResults")]
    public sealed class CreateGetBrandProductLineResults : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
    {
        private readonly IBrandPipeline brandPipeline;

        public CreateGetBrandProductLineResults(IBrandPipeline brandPipeline)
        {
            this.brandPipeline = brandPipeline;
        }

        /// <summary>
        /// Order 1100 sets this handler's place among the handlers for this request. It reads
        /// result.Brand, which the GetBrand handler (Order 100) fills.
        /// </summary>
        public override int Order
        {
            get
            {
                return 1100;
            }
        }

        public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
        {
            foreach (var productLine in result.ProductLines)
            {
                var getProductLineResult = brandPipeline.CreateGetBrandProductLineResult(new CreateGetBrandProductLineResultParameter { Brand = result.Brand, ProductLine = productLine, GetCustomProperties = parameter.GetCustomProperties, Language = parameter.Language });

                // The first failing line ends the request. Its sub-code and message become the
                // error, no later line is processed, and lines already added stay in
                // GetBrandProductLineResults.
                if (getProductLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getProductLineResult.SubCode, getProductLineResult.Message);
                }

                result.GetBrandProductLineResults.Add(getProductLineResult.GetBrandProductLineResult);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
