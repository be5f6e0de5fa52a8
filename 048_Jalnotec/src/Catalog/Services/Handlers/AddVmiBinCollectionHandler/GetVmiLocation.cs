/*
 * Resolves the location that the bins will belong to and stores it in result.VmiLocation. Later
 * handlers read its Id for bin lookups and its Name for duplicate messages. The chain stops with
 * an error on any of three paths: no location id, a failed service call, or a successful call that
 * returns no location.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinCollectionHandler
{
	/// <summary>
	/// Handles getting the VmiLocation.
	/// </summary>
	[DependencyName("GetVmiLocation")]
	public sealed class GetVmiLocation : HandlerBase<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>
	{
		protected readonly IVmiLocationService VmiLocationService;

		public GetVmiLocation(IVmiLocationService vmiLocationService)
		{
			this.VmiLocationService = vmiLocationService;
		}

		public override int Order => 600;

		public override AddVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiBinCollectionParameter parameter, AddVmiBinCollectionResult result)
		{
			// A missing id is reported with the same not-found message as a location that does not
			// exist, so callers cannot tell the two apart.
			if (!parameter.VmiLocationId.HasValue)
			{
				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.DataNotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
			}

			GetVmiLocationResult getVmiLocationResult = this.VmiLocationService.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId.Value));
			if (getVmiLocationResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, getVmiLocationResult.SubCode, getVmiLocationResult.Message);
			}

			// Success alone is not trusted, and a null location is still treated as not found
			// before anything downstream reads its Id.
			if (getVmiLocationResult.VmiLocation == null)
			{
				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.DataNotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
			}

			result.VmiLocation = getVmiLocationResult.VmiLocation;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
