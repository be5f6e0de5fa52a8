/*
 * Validates a single-bin request and stages one bin in result.VmiBin for the count and result
 * handlers that follow. It reads result.ProductDto and result.VmiLocation, which earlier handlers
 * fill. Unlike the collection handler, it returns on the first failed check. When the bin number
 * is blank, it uses the product's ERP number shortened to 25 characters, so that fallback always
 * fits.
 */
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

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinHandler
{
	/// <summary>
	/// Handles adding a VmiBin.
	/// </summary>
	[DependencyName("AddVmiBin")]
	public sealed class AddVmiBin : HandlerBase<AddVmiBinParameter, AddVmiBinResult>
	{
		public override int Order => 700;

		public override AddVmiBinResult Execute(IUnitOfWork unitOfWork, AddVmiBinParameter parameter, AddVmiBinResult result)
		{
			if (parameter.MinimumQty < 0)
			{
				return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiBinMinimumQuantityMustBeGreaterThanZero);
			}

			if (parameter.MinimumQty > parameter.MaximumQty)
			{
				return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiBinMinimumQtyMustBeLessThanOrEqualToMaximumQty);
			}

			if (parameter.LastCountQty < 0)
			{
				return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_NegativeCount_BadRequest);
			}

			// A null bin number passes this check, because the null-conditional length is null and
			// the comparison is false.
			if (parameter.BinNumber?.Length > 25)
			{
				return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.BadRequest, string.Format(MessageProvider.Current.Field_Too_Long, nameof(parameter.BinNumber), 25));
			}

			if (result.ProductDto == null)
			{
				return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.DataNotFound, MessageProvider.Current.Product_NotFound);
			}

			string erpNumber = result.ProductDto.ERPNumber;
			// Example: a 30-character ERP number is cut to its first 25 characters. Numbers of 25
			// characters or fewer, and null, are left unchanged.
			if (erpNumber?.Length > 25)
			{
				erpNumber = erpNumber.Substring(0, 25);
			}

			string binNumber = parameter.BinNumber.IsBlank() ? erpNumber : parameter.BinNumber;

			IRepository<VmiBin> vmiBinRepository = unitOfWork.GetRepository<VmiBin>();
			// Looks up by location and bin number only, so an archived bin holding another product
			// can still be reused below.
			VmiBin vmiBin = vmiBinRepository.GetByNaturalKey(result.VmiLocation.Id, binNumber);
			
			if (vmiBin != null)
			{
				if (!vmiBin.IsArchived())
				{
					return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.BadRequest, string.Format(MessageProvider.Current.Vmi_VmiBinWithAnyProductAlreadyExists, result.VmiLocation.Name, binNumber));
				}

				// The restored bin takes the new product; limits, count and unit of
				// measure are overwritten.
				vmiBin.ProductId = result.ProductDto.Id;
				vmiBin.MinimumQty = parameter.MinimumQty;
				vmiBin.MaximumQty = parameter.MaximumQty;
				vmiBin.LastCountQty = parameter.LastCountQty;
				vmiBin.LastCountDate = DateTimeProvider.Current.Now;
				vmiBin.LastCountUserName = parameter.SiteContext.UserProfileDto.UserName;
				vmiBin.UnitOfMeasure = parameter.UnitOfMeasure;
				vmiBin.Restore();
				result.VmiBin = vmiBin;

				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// The new bin is created and inserted through the repository and set on the result, so
			// AddVmiCount can record its count.
			VmiBin vmiBinToInsert = vmiBinRepository.Create();
			vmiBinToInsert.VmiLocationId = result.VmiLocation.Id;
			vmiBinToInsert.BinNumber = binNumber;
			vmiBinToInsert.ProductId = result.ProductDto.Id;
			vmiBinToInsert.MinimumQty = parameter.MinimumQty;
			vmiBinToInsert.MaximumQty = parameter.MaximumQty;
			vmiBinToInsert.LastCountQty = parameter.LastCountQty;
			vmiBinToInsert.LastCountDate = DateTimeProvider.Current.Now;
			vmiBinToInsert.LastCountUserName = parameter.SiteContext.UserProfileDto.UserName;
			vmiBinToInsert.UnitOfMeasure = parameter.UnitOfMeasure;
			vmiBinRepository.Insert(vmiBinToInsert);
			result.VmiBin = vmiBinToInsert;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
