/*
 * Converts the staged result.VmiBin into its response shape through the catalog pipeline and
 * stores it in result.GetVmiBinResult. On failure it returns the pipeline's sub code and message
 * and stops the chain. It does not check result.VmiBin itself and relies on the earlier handlers
 * having set it.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinHandler
{
	/// <summary>
	/// Handles creating a GetVmiBinResult with the AddedVmiBin.
	/// </summary>
	[DependencyName("CreateGetVmiBinResult")]
	public sealed class CreateGetVmiBinResult : HandlerBase<AddVmiBinParameter, AddVmiBinResult>
	{
		protected readonly ICatalogPipeline CatalogPipeline;

		public CreateGetVmiBinResult(ICatalogPipeline catalogPipeline)
		{
			this.CatalogPipeline = catalogPipeline;
		}

		public override int Order => 800;

		public override AddVmiBinResult Execute(IUnitOfWork unitOfWork, AddVmiBinParameter parameter, AddVmiBinResult result)
		{
			// The bin comes from the result rather than the parameter, so whichever bin AddVmiBin
			// inserted or restored is the one returned.
			CreateGetVmiBinResultResult createGetVmiBinResultResult = this.CatalogPipeline.CreateGetVmiBinResult(new CreateGetVmiBinResultParameter(result.VmiBin));
			if (createGetVmiBinResultResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<AddVmiBinResult>(result, createGetVmiBinResultResult.SubCode, createGetVmiBinResultResult.Message);
			}

			result.GetVmiBinResult = createGetVmiBinResultResult.GetVmiBinResult;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
