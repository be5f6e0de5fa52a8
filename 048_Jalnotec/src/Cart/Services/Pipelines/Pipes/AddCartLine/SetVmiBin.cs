/*
 * Ties the working line to a VMI bin when the caller asked for one. First it checks that VMI is
 * enabled, that the bin exists and holds the product being added, and that it belongs to the
 * cart's VMI location if the cart has one. Each failed check returns an error result and leaves
 * the line unchanged. On success the line gets the bin id and the cart takes the bin's location,
 * so later bins on that cart must come from the same location.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    public sealed class SetVmiBin : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly OrderManagementGeneralSettings orderManagementSettings;
        private readonly IVmiBinService vmiBinService;

        public SetVmiBin(OrderManagementGeneralSettings orderManagementSettings, IVmiBinService vmiBinService)
        {
            this.orderManagementSettings = orderManagementSettings;
            this.vmiBinService = vmiBinService;
        }

        public int Order
        {
            get { return 900; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            var cart = parameter.Cart;
            var cartLine = result.CartLine;

            // No bin requested means nothing is checked or changed.
            if (parameter.VmiBinId == null || parameter.VmiBinId == System.Guid.Empty)
            {
                return result;
            }

            // Asking for a bin while VMI is disabled is an error rather than being ignored.
            if (!this.orderManagementSettings.EnableVmi)
            {
                return PipelineHelper.CreateErrorPipelineResult(
                    result,
                    SubCode.InvalidField,
                    MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            var vmiBin = this.vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId.Value));
            if (vmiBin.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, vmiBin.SubCode, vmiBin.Message);
            }

            if (parameter.Product.Id != vmiBin.VmiBin.ProductId)
            {
                return PipelineHelper.CreateErrorPipelineResult(
                    result,
                    SubCode.InvalidField,
                    MessageProvider.Current.Vmi_ProductNotInBin_BadRequest);
            }

            // A cart with no location accepts any bin, and its first bin sets the location below.
            if (cart.VmiLocationId != null && vmiBin.VmiBin.VmiLocationId != cart.VmiLocationId)
            {
                return PipelineHelper.CreateErrorPipelineResult(
                    result,
                    SubCode.InvalidField,
                    MessageProvider.Current.Vmi_VmiBinsFromMultipleLocations_BadRequest);
            }

            cartLine.VmiBinId = vmiBin.VmiBin.Id;
            // The location is set through the line's CustomerOrder, which AddCartLine points at
            // this cart for newly added lines.
            cartLine.CustomerOrder.VmiLocationId = vmiBin.VmiBin.VmiLocationId;

            return result;
        }
    }
}
