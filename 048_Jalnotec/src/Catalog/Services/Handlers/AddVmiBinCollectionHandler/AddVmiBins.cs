/*
 * Validates every requested bin in a collection request and stages each valid one in the unit of
 * work. It reads result.VmiLocation and result.ProductDtos, which earlier handlers in the chain
 * fill. Each bad entry adds an error tagged with its zero-based position, and the loop goes on, so
 * one call can report several bad entries. If any entry failed, nothing is kept. Otherwise
 * result.VmiBins holds every inserted or restored bin for the count and result handlers that
 * follow.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinCollectionHandler
{
	/// <summary>
	/// Handles adding the VmiBins.
	/// </summary>
	[DependencyName("AddVmiBins")]
	public sealed class AddVmiBins : HandlerBase<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>
	{
		public override int Order => 800;

		public override AddVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiBinCollectionParameter parameter, AddVmiBinCollectionResult result)
		{
			var vmiBinRepository = unitOfWork.GetRepository<VmiBin>();
			var invalidInput = false;
			// Starts at -1 and is raised first in each pass, so the first entry is reported as
			// "#0". Entries skipped by continue still keep their position in the numbering.
			var binIndex = -1;
			foreach (var vmiBinDto in parameter.VmiBinDtos)
			{
				binIndex++;
				// Each check records its message and moves to the next entry instead of returning.
				// This lets every failing entry in the batch be reported together.
				if (vmiBinDto.MinimumQty < 0)
				{
					this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {MessageProvider.Current.Vmi_VmiBinMinimumQuantityMustBeGreaterThanZero}");
					invalidInput = true;
					continue;
				}

				if (vmiBinDto.MinimumQty > vmiBinDto.MaximumQty)
				{
					this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {MessageProvider.Current.Vmi_VmiBinMinimumQtyMustBeLessThanOrEqualToMaximumQty}");
					invalidInput = true;
					continue;
				}

				if (vmiBinDto.LastCountQty < 0)
				{
					this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {MessageProvider.Current.Vmi_NegativeCount_BadRequest}");
					invalidInput = true;
					continue;
				}

				// A null ProductDtos list also lands here, because the null-conditional gives null
				// and the entry is reported as product not found.
				var productDto = result.ProductDtos?.FirstOrDefault(o => o.Id == vmiBinDto.ProductId);
				if (productDto == null)
				{
					this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {MessageProvider.Current.Product_NotFound}");
					invalidInput = true;
					continue;
				}

				// A blank bin number falls back to the product's ERP number, and that number is
				// not shortened. An ERP number longer than 25 characters is therefore rejected by
				// the next check.
				var binNumber = vmiBinDto.BinNumber.IsBlank() ? productDto.ERPNumber : vmiBinDto.BinNumber;

				if (binNumber.Length > 25)
				{
					this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {string.Format(MessageProvider.Current.Vmi_VmiBinNumberMustBeLessThanOrEqualTo25Characters, binNumber)}");
					invalidInput = true;
					continue;
				}

				// Bins staged earlier in this loop may not be found by this lookup, so two entries
				// with the same bin number are checked against each other here first.
				if (result.VmiBins.Any(o => o.BinNumber.EqualsIgnoreCase(binNumber)))
				{
					var duplicateError = string.Format(MessageProvider.Current.Vmi_VmiBinWithAnyProductAlreadyExists, result.VmiLocation.Name, binNumber);
					this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {duplicateError}");
					invalidInput = true;
					continue;
				}

				// Looks up by location id and bin number, regardless of product, so a bin number
				// can exist only once per location.
				var existingVmiBin = unitOfWork.GetRepository<VmiBin>().GetByNaturalKey(result.VmiLocation.Id, binNumber);

				// The requested unit of measure is kept only if the product lists it, compared
				// ignoring case. Example: a request for "cs" when the product lists "CS" keeps
				// "cs"; a unit the product lacks, or a product with no unit list, falls back to
				// the product's own unit.
				var unitOfMeasure = productDto.ProductUnitOfMeasures is not null && productDto.ProductUnitOfMeasures.Any(o => o.UnitOfMeasure.EqualsIgnoreCase(vmiBinDto.UnitOfMeasure))
					? vmiBinDto.UnitOfMeasure
					: productDto.UnitOfMeasure;

				if (existingVmiBin != null)
				{
					// An active bin with this number is a conflict. An archived one is reused: its
					// product, limits, count, date, user and unit are overwritten, and then it is
					// restored instead of a new row being inserted.
					if (!existingVmiBin.IsArchived())
					{
						var error = string.Format(MessageProvider.Current.Vmi_VmiBinWithAnyProductAlreadyExists, result.VmiLocation.Name, binNumber);
						this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, $"#{binIndex}: {error}");
						invalidInput = true;
						continue;
					}

					existingVmiBin.ProductId = productDto.Id;
					existingVmiBin.MinimumQty = vmiBinDto.MinimumQty;
					existingVmiBin.MaximumQty = vmiBinDto.MaximumQty;
					existingVmiBin.LastCountQty = vmiBinDto.LastCountQty;
					existingVmiBin.LastCountDate = DateTimeProvider.Current.Now;
					existingVmiBin.LastCountUserName = parameter.SiteContext.UserProfileDto.UserName;
					existingVmiBin.UnitOfMeasure = unitOfMeasure;
					existingVmiBin.Restore();

					// Adding to result.VmiBins lets later entries with the same number fail the
					// duplicate check above. It also makes the count handler write a count for
					// this restored bin.
					result.VmiBins.Add(existingVmiBin);
					continue;
				}

				var vmiBin = vmiBinRepository.Create();
				vmiBin.VmiLocationId = result.VmiLocation.Id;
				vmiBin.BinNumber = binNumber;
				vmiBin.ProductId = productDto.Id;
				vmiBin.MinimumQty = vmiBinDto.MinimumQty;
				vmiBin.MaximumQty = vmiBinDto.MaximumQty;
				vmiBin.LastCountQty = vmiBinDto.LastCountQty;
				vmiBin.LastCountDate = DateTimeProvider.Current.Now;
				vmiBin.LastCountUserName = parameter.SiteContext.UserProfileDto.UserName;
				vmiBin.UnitOfMeasure = unitOfMeasure;

				unitOfWork.GetRepository<VmiBin>().Insert(vmiBin);

				result.VmiBins.Add(vmiBin);
			}

			// Rolls back and clears the unit of work so that no inserts or restored bins from a
			// partly valid batch survive. The final error carries no message of its own, since
			// each entry's message is already in the result.
			if (invalidInput)
			{
				unitOfWork.RollbackTransaction();
				unitOfWork.Clear(true);

				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.BadRequest, null);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
