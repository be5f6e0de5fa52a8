/*
 * Validates the requested changes and applies them to the VmiLocation loaded by GetVmiLocation.
 * The new name is checked for uniqueness within the location's customer and for length. When this
 * location becomes primary, that customer's other primary locations are cleared. Every check and
 * the primary lookup run before any field is written, so a failure leaves the entity unchanged.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiLocationHandler
{
    using System.Linq;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(UpdateVmiLocation))]
    public sealed class UpdateVmiLocation : HandlerBase<UpdateVmiLocationParameter, UpdateVmiLocationResult>
    {
        private readonly IVmiLocationService vmiLocationService;

        public UpdateVmiLocation(IVmiLocationService vmiLocationService)
        {
            this.vmiLocationService = vmiLocationService;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateVmiLocationResult Execute(IUnitOfWork unitOfWork, UpdateVmiLocationParameter parameter, UpdateVmiLocationResult result)
        {
            VmiLocation vmiLocation = result.VmiLocation;
            if (vmiLocation == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
            }

            IRepository<VmiLocation> vmiLocationRepository = unitOfWork.GetRepository<VmiLocation>();

            // The uniqueness check runs only for a non-blank name, since a blank one keeps the
            // stored name below. The o.Id != vmiLocation.Id term lets a location resubmit its own
            // name.
            if (parameter.Name.IsNotBlank())
            {
                if (vmiLocationRepository.GetTable().Any(o => o.CustomerId == vmiLocation.CustomerId && o.Name == parameter.Name && o.Id != vmiLocation.Id))
                {
                    return this.CreateErrorServiceResult(result, SubCode.ValidationError, MessageProvider.Current.Vmi_VmiLocationDuplicate);
                }
            }

            // With a null Name the comparison is null > 255, which is false, so a missing name
            // passes. A 256-character name fails, with the message formatted from "Name" and 255.
            if (parameter.Name?.Length > 255)
            {
                return this.CreateErrorServiceResult(result, SubCode.ValidationError, string.Format(MessageProvider.Current.Field_Too_Long, nameof(parameter.Name), 255));
            }

            // Only one location of a customer may be primary, so that customer's locations returned
            // by the primary-only query are cleared before this one is set.
            if (parameter.IsPrimaryLocation)
            {
                GetVmiLocationCollectionParameter vmiLocationParameter = new GetVmiLocationCollectionParameter
                {
                    IsPrimaryLocation = true,
                };

                // Only IsPrimaryLocation is set on the query, so the results are narrowed to this
                // customer in memory on the next step.
                GetVmiLocationCollectionResult getVmiLocationCollectionResult = vmiLocationService.GetVmiLocationCollection(vmiLocationParameter);
                if (getVmiLocationCollectionResult.ResultCode != Core.Services.ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getVmiLocationCollectionResult.SubCode, getVmiLocationCollectionResult.Message);
                }

                if (getVmiLocationCollectionResult.VmiLocations.Any())
                {
                    // Locations of other customers keep their primary flag; only this customer's
                    // returned locations are cleared.
                    getVmiLocationCollectionResult.VmiLocations.Where(o => o.CustomerId == vmiLocation.CustomerId).Each(o => o.IsPrimaryLocation = false);
                }
            }

            // A blank name keeps the stored one, so the name cannot be cleared here. UseBins and
            // IsPrimaryLocation are always overwritten. Note is kept only when null, so an empty
            // string does clear it.
            vmiLocation.Name = parameter.Name.IsBlank() ? vmiLocation.Name : parameter.Name;
            vmiLocation.UseBins = parameter.UseBins;
            vmiLocation.IsPrimaryLocation = parameter.IsPrimaryLocation;
            vmiLocation.Note = parameter.Note ?? vmiLocation.Note;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
