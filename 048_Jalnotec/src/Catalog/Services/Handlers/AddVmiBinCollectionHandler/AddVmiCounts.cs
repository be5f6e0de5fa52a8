/*
 * Writes one VmiCount for every bin in result.VmiBins, whether inserted or restored. Each count
 * records the bin id, its product and its LastCountQty, so every bin added by the collection
 * request starts with a count entry. An empty bin list inserts nothing and passes straight on.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinCollectionHandler
{
	/// <summary>
	/// Handles adding the VmiCounts.
	/// </summary>
	[DependencyName("AddVmiCounts")]
	public sealed class AddVmiCounts : HandlerBase<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>
	{
		public override int Order => 850;

		public override AddVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiBinCollectionParameter parameter, AddVmiBinCollectionResult result)
		{
			IRepository<VmiCount> vmiCountRepository = unitOfWork.GetRepository<VmiCount>();

			foreach (VmiBin vmiBin in result.VmiBins)
			{
				VmiCount vmiCount = vmiCountRepository.Create();
				vmiCount.VmiBinId = vmiBin.Id;
				vmiCount.ProductId = vmiBin.ProductId;
				vmiCount.Count = vmiBin.LastCountQty;
				vmiCountRepository.Insert(vmiCount);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
