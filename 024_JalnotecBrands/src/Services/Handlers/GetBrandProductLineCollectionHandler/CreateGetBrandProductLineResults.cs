/*
 * Runs at order 1100, after the query handlers have filled result.ProductLines and the GetBrand
 * handler has stored result.Brand. For each product line it calls the brand pipeline to build a
 * per-line result from the brand, the line, the language and the custom-property flag. It then
 * appends that result to GetBrandProductLineResults in the order of ProductLines.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
	[DependencyName("CreateGetBrandProductLineResults")]
	public sealed class CreateGetBrandProductLineResults : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
	{
		private readonly IBrandPipeline brandPipeline;

		public override int Order => 1100;

		public CreateGetBrandProductLineResults(IBrandPipeline brandPipeline)
		{
			this.brandPipeline = brandPipeline;
		}

		public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
		{
			foreach (var productLine in result.ProductLines)
			{
				var getBrandProductLineResultResult = brandPipeline.CreateGetBrandProductLineResult(new CreateGetBrandProductLineResultParameter
				{
					Brand = result.Brand,
					ProductLine = productLine,
					GetCustomProperties = parameter.GetCustomProperties,
					Language = parameter.Language,
				});

				// The first product line whose pipeline call fails ends the loop and the handler
				// chain. Its sub code and message become the error result, and the remaining lines
				// are not processed.
				if (getBrandProductLineResultResult.ResultCode != ResultCode.Success)
				{
					return CreateErrorServiceResult(result, getBrandProductLineResultResult.SubCode, getBrandProductLineResultResult.Message);
				}

				result.GetBrandProductLineResults.Add(getBrandProductLineResultResult.GetBrandProductLineResult);
			}

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
