/*
 * Loads the location named by parameter.VmiLocationId through the location service, asking for its
 * customer label. It stores the location on result.VmiLocation, which UpdateVmiLocation edits and
 * CreateGetVmiLocationResult turns into the response.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiLocationHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(GetVmiLocation))]
    public sealed class GetVmiLocation : HandlerBase<UpdateVmiLocationParameter, UpdateVmiLocationResult>
    {
        private readonly IVmiLocationService vmiLocationService;

        public GetVmiLocation(IVmiLocationService vmiLocationService)
        {
            this.vmiLocationService = vmiLocationService;
        }

        public override int Order
        {
            get
            {
                // 500 follows ValidateContext's 400 and precedes UpdateVmiLocation's 600, which
                // needs the entity set here.
                return 500;
            }
        }

        public override UpdateVmiLocationResult Execute(IUnitOfWork unitOfWork, UpdateVmiLocationParameter parameter, UpdateVmiLocationResult result)
        {
            GetVmiLocationResult getVmiLocationResult = vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId) { GetCustomerLabel = true, });
            // A non-success service result keeps its own SubCode and Message and ends the chain.
            if (getVmiLocationResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiLocationResult.SubCode, getVmiLocationResult.Message);
            }

            // A successful call can still return no location, so that case gets its own NotFound
            // error instead of reaching the update handler as null.
            if (getVmiLocationResult.VmiLocation == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
            }

            result.VmiLocation = getVmiLocationResult.VmiLocation;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
