/*
 * Turns each bin in result.VmiBins into a GetVmiBinResult through the catalog pipeline. The
 * results are appended to result.GetVmiBinResults in the same order as the bins.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinCollectionHandler
{
	/// <summary>
	/// Handles creating the GetVmiBinResults.
	/// </summary>
	[DependencyName("CreateGetVmiBinResults")]
	public sealed class CreateGetVmiBinResults : HandlerBase<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>
	{
		protected readonly ICatalogPipeline CatalogPipeline;

		public CreateGetVmiBinResults(ICatalogPipeline catalogPipeline)
		{
			this.CatalogPipeline = catalogPipeline;
		}

		public override int Order => 900;

		public override AddVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiBinCollectionParameter parameter, AddVmiBinCollectionResult result)
		{
			foreach (var vmiBin in result.VmiBins)
			{
				var createGetVmiBinResultResult = this.CatalogPipeline.CreateGetVmiBinResult(new CreateGetVmiBinResultParameter(vmiBin));
				// The first failed conversion returns at once with that call's sub code and
				// message. Results already appended remain in the list, and the next handler is
				// not called.
				if (createGetVmiBinResultResult.ResultCode != ResultCode.Success)
				{
					return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, createGetVmiBinResultResult.SubCode, createGetVmiBinResultResult.Message);
				}

				result.GetVmiBinResults.Add(createGetVmiBinResultResult.GetVmiBinResult);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
