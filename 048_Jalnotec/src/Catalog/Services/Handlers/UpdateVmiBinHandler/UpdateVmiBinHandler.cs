/*
 * Updating a VMI bin runs through handlers with Order 400 to 800 over one shared result. The chain
 * checks the VMI setting, loads the bin and, when a new product is given, confirms that product.
 * It then applies the quantity, bin number, product and unit-of-measure changes. Finally it builds
 * result.GetVmiBinResult from whichever bin ended up in result.VmiBin. When the new bin number
 * collides with an archived bin at the same location, that archived bin is restored and updated
 * instead, so the bin returned can differ from parameter.VmiBinId.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiBinHandler
{
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<UpdateVmiBinParameter, UpdateVmiBinResult>
	{
		private readonly OrderManagementGeneralSettings _settings;

		public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
		{
			this._settings = orderManagementSettings;
		}

		public override int Order
		{
			// The Order here is 400, one step lower than in the removal chains, so the check still
			// runs before the bin lookup at 500.
			get { return 400; }
		}

		public override UpdateVmiBinResult Execute(IUnitOfWork unitOfWork, UpdateVmiBinParameter parameter, UpdateVmiBinResult result)
		{
			if (!this._settings.EnableVmi)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.Unchanged, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetVmiBin")]
	public sealed class GetVmiBin : HandlerBase<UpdateVmiBinParameter, UpdateVmiBinResult>
	{
		private IVmiBinService vmiBinService;

		public GetVmiBin(IVmiBinService vmiBinService)
		{
			this.vmiBinService = vmiBinService;
		}

		public override int Order
		{
			get { return 500; }
		}

		public override UpdateVmiBinResult Execute(IUnitOfWork unitOfWork, UpdateVmiBinParameter parameter, UpdateVmiBinResult result)
		{
			var getVmiBinResult = vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
			if (getVmiBinResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
			}

			// A successful lookup can still hold no bin. This becomes InvalidArgument with the
			// bin-not-found message.
			if (getVmiBinResult.VmiBin == null)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiBinNotFound);
			}

			result.VmiBin = getVmiBinResult.VmiBin;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetProduct")]
	public sealed class GetProduct : HandlerBase<UpdateVmiBinParameter, UpdateVmiBinResult>
	{
		private IProductService productService;

		public GetProduct(IProductService productService)
		{
			this.productService = productService;
		}

		public override int Order
		{
			get { return 600; }
		}

		public override UpdateVmiBinResult Execute(IUnitOfWork unitOfWork, UpdateVmiBinParameter parameter, UpdateVmiBinResult result)
		{
			// Guid.Empty means the product is not being changed, so the lookup is skipped and
			// result.ProductDto stays unset.
			if (parameter.ProductId == Guid.Empty)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// The call only has to show that the product exists. A failed result or a null
			// ProductDto ends the chain before UpdateVmiBin assigns the id.
			var getProductResult = productService.GetProduct(new GetProductParameter
			{
				ProductId = parameter.ProductId,
				EnforceRestrictions = false
			});
			if (getProductResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, getProductResult.SubCode, getProductResult.Message);
			}

			if (getProductResult.ProductDto == null)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Product_NotFound);
			}

			result.ProductDto = getProductResult.ProductDto;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("UpdateVmiBin")]
	public sealed class UpdateVmiBin : HandlerBase<UpdateVmiBinParameter, UpdateVmiBinResult>
	{
		public override int Order
		{
			get { return 700; }
		}

		public override UpdateVmiBinResult Execute(IUnitOfWork unitOfWork, UpdateVmiBinParameter parameter, UpdateVmiBinResult result)
		{
			var vmiBin = result.VmiBin;
			if (vmiBin == null)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiBinNotFound);
			}

			// Zero is accepted here; only a negative minimum fails.
			if (parameter.MinimumQty < 0)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.ValidationError, MessageProvider.Current.Vmi_VmiBinMinimumQuantityMustBeGreaterThanZero);
			}

			// For example, MinimumQty 5 with MaximumQty 3 fails with ValidationError, while 3 and
			// 3 passes.
			if (parameter.MinimumQty > parameter.MaximumQty)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.ValidationError, MessageProvider.Current.Vmi_VmiBinMinimumQtyMustBeLessThanOrEqualToMaximumQty);
			}

			// For example, a bin with product P and a parameter ProductId of Guid.Empty keeps P;
			// any other id replaces it.
			var productId = parameter.ProductId == Guid.Empty ? vmiBin.ProductId : parameter.ProductId;
			// The natural key is the bin's location plus the requested bin number, so uniqueness
			// is checked only within the bin's current location.
			var binWithSameNaturalKey = unitOfWork.GetRepository<VmiBin>().GetByNaturalKey(vmiBin.VmiLocationId, parameter.BinNumber);
			// A match with the same Id is the bin being edited, and it falls through to the plain
			// update below.
			if (binWithSameNaturalKey != null && binWithSameNaturalKey.Id != parameter.VmiBinId)
			{
				// An active bin with the same number blocks the update, and the error message
				// names the location and the bin number.
				if (!binWithSameNaturalKey.IsArchived())
				{
					return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, SubCode.ValidationError,
						string.Format(MessageProvider.Current.Vmi_VmiBinWithAnyProductAlreadyExists, vmiBin.VmiLocation.Name, parameter.BinNumber));
				}

				// The archived bin is reused in place of the loaded one and becomes result.VmiBin
				// for the later steps. The loaded bin is left as it was, and the resolved ProductId
				// is copied onto the restored bin.
				binWithSameNaturalKey.MinimumQty = parameter.MinimumQty;
				binWithSameNaturalKey.ProductId = productId;
				binWithSameNaturalKey.MaximumQty = parameter.MaximumQty;
				binWithSameNaturalKey.UnitOfMeasure = parameter.UnitOfMeasure;
				binWithSameNaturalKey.Restore();
				binWithSameNaturalKey.BinNumber = parameter.BinNumber;
				// Replacing result.VmiBin is what makes CreateGetVmiBinResult report the restored
				// bin instead of the one loaded by id.
				result.VmiBin = binWithSameNaturalKey;

				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// This is the plain update path: either no other bin at the location uses this number,
			// or the only one that does is this bin.
			vmiBin.BinNumber = parameter.BinNumber;
			vmiBin.MinimumQty = parameter.MinimumQty;
			vmiBin.MaximumQty = parameter.MaximumQty;
			vmiBin.ProductId = productId;
			vmiBin.UnitOfMeasure = parameter.UnitOfMeasure;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("CreateGetVmiBinResult")]
	public sealed class CreateGetVmiBinResult : HandlerBase<UpdateVmiBinParameter, UpdateVmiBinResult>
	{
		private ICatalogPipeline catalogPipeline;

		public CreateGetVmiBinResult(ICatalogPipeline catalogPipeline)
		{
			this.catalogPipeline = catalogPipeline;
		}

		public override int Order
		{
			get { return 800; }
		}

		public override UpdateVmiBinResult Execute(IUnitOfWork unitOfWork, UpdateVmiBinParameter parameter, UpdateVmiBinResult result)
		{
			// The result is built from result.VmiBin, so it reflects either the edited bin or the
			// restored archived one. On failure, the SubCode and Message are passed through.
			var createGetVmiBinResultResult = catalogPipeline.CreateGetVmiBinResult(new CreateGetVmiBinResultParameter(result.VmiBin));
			if (createGetVmiBinResultResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateVmiBinResult>(result, createGetVmiBinResultResult.SubCode, createGetVmiBinResultResult.Message);
			}

			result.GetVmiBinResult = createGetVmiBinResultResult.GetVmiBinResult;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
