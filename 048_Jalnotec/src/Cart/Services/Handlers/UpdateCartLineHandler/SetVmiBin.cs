/*
 * Assigns a VMI bin to a cart line when the update DTO names one. A null or empty VmiBinId passes
 * straight on and leaves the line untouched. Otherwise the request must pass each check in turn:
 * VMI must be enabled, the bin must load, the bin must hold the DTO's product, and it must share
 * the VMI location of the line's order. Only then is the bin Id set on the line; the first failed
 * check returns BadRequest or the lookup's error.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.WebFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("SetVmiBin")]
    public sealed class SetVmiBin : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        private readonly OrderManagementGeneralSettings orderManagementSettings;
        private readonly IVmiBinService vmiBinService;

        public SetVmiBin(OrderManagementGeneralSettings orderManagementSettings, IVmiBinService vmiBinService)
        {
            this.orderManagementSettings = orderManagementSettings;
            this.vmiBinService = vmiBinService;
        }

        public override int Order => 650;

        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            // No null check is needed here because GetCartLine (Order 500) already rejects a null
            // CartLineDto.
            var cartLineDto = parameter.CartLineDto;
            var orderLine = result.GetCartLineResult.CartLine;

            // Null and Guid.Empty both mean "no bin requested", so a VmiBinId already on the line
            // is kept rather than cleared.
            if (cartLineDto.VmiBinId == null || cartLineDto.VmiBinId == System.Guid.Empty)
                return this.NextHandler.Execute(unitOfWork, parameter, result);

            // The setting is checked only once a bin is requested, so updates without a bin still
            // work when VMI is disabled.
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            var getVmiBinResult = this.vmiBinService.GetVmiBin(new GetVmiBinParameter(cartLineDto.VmiBinId.Value));
            if (getVmiBinResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
            }

            var vmiBin = getVmiBinResult.VmiBin;
            // The bin is matched against the product named in the DTO, not against the product
            // already stored on the line.
            if (cartLineDto.ProductId != getVmiBinResult.VmiBin.ProductId)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_ProductNotInBin_BadRequest);
            }

            // Each line's bin must share the order's VMI location; a mismatch is reported with the
            // "bins from multiple locations" message.
            if (vmiBin.VmiLocationId != orderLine.CustomerOrder.VmiLocationId)
            {
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiBinsFromMultipleLocations_BadRequest);
            }

            // Only the bin's Id is written; the bin entity itself is not attached to the line.
            orderLine.VmiBinId = vmiBin.Id;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

}
