/*
 * Creates or revives a VMI location for the customer that an earlier handler put on the shared
 * result, then passes the result on with VmiLocation set. It rejects a missing customer, a blank
 * name, a name over 255 characters, and a name already used by an active location of the same
 * customer. When the new location is to be primary, it first clears the primary flag on that
 * customer's existing primary locations. An inactive match is restored rather than inserted as a
 * second row; otherwise a new row is inserted and the customer is marked as a VMI location.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationHandler
{
    [DependencyName(nameof(AddVmiLocation))]
    public sealed class AddVmiLocation : HandlerBase<AddVmiLocationParameter, AddVmiLocationResult>
    {
        private readonly IVmiLocationService vmiLocationService;

        public AddVmiLocation(IVmiLocationService vmiLocationService) => this.vmiLocationService = vmiLocationService;

        public override int Order => 600;

        public override AddVmiLocationResult Execute(IUnitOfWork unitOfWork, AddVmiLocationParameter parameter, AddVmiLocationResult result)
        {
            // Customer is filled by GetCustomer (Order 500) earlier in this chain, and the message
            // follows the same ShipToId test that handler used to choose between ship-to and
            // bill-to.
            if (result.Customer == null)
            {
                var message = parameter.ShipToId.HasValue ? MessageProvider.Current.Customer_ShipToNotFound : MessageProvider.Current.Customer_BillToNotFound;
                return this.CreateErrorServiceResult(result, SubCode.NotFound, message);
            }

            if (parameter.Name.IsBlank())
            {
                return this.CreateErrorServiceResult(result, SubCode.RequiredFieldsMissing, string.Format(MessageProvider.Current.Field_Required, "Name"));
            }

            // Example: a 255-character name passes, while a 256-character name stops here with the
            // limit 255 in the message.
            if (parameter.Name.Length > 255)
            {
                return this.CreateErrorServiceResult(result, SubCode.RequiredFieldsMissing, string.Format(MessageProvider.Current.Field_Too_Long, "Name", 255));
            }

            // A new primary location clears the primary flag on the existing primary locations
            // of the same customer.
            if (parameter.IsPrimaryLocation)
            {
                // The query asks only for primary locations and has no customer filter; that
                // filter is applied in memory below, so primary locations of other customers stay
                // untouched.
                var getVmiLocationCollectionResult = this.vmiLocationService.GetVmiLocationCollection(new GetVmiLocationCollectionParameter { IsPrimaryLocation = true });

                if (getVmiLocationCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getVmiLocationCollectionResult.SubCode, getVmiLocationCollectionResult.Message);
                }

                if (getVmiLocationCollectionResult.VmiLocations.Any())
                {
                    getVmiLocationCollectionResult.VmiLocations.Where(o => o.CustomerId == result.Customer.Id).Each(o => o.IsPrimaryLocation = false);
                }
            }

            var repository = unitOfWork.GetRepository<VmiLocation>();
            var customerId = result.Customer.Id;

            // Looks up by customer id and name together, so the same name under another customer
            // is not a conflict.
            var vmiLocation = repository.GetByNaturalKey(customerId, parameter.Name);

            if (vmiLocation != null)
            {
                if (vmiLocation.IsActive)
                {
                    return this.CreateErrorServiceResult(result, SubCode.RequiredFieldsMissing, MessageProvider.Current.Vmi_VmiLocationDuplicate);
                }

                // The restored record keeps its stored UseBins, IsPrimaryLocation and Note; only
                // Name is taken from the parameter before Restore is called.
                vmiLocation.Name = parameter.Name;
                vmiLocation.Restore();

                result.VmiLocation = vmiLocation;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var newVmiLocation = repository.Create();
            newVmiLocation.CustomerId = customerId;
            newVmiLocation.Name = parameter.Name;
            newVmiLocation.UseBins = parameter.UseBins;
            newVmiLocation.IsPrimaryLocation = parameter.IsPrimaryLocation;
            newVmiLocation.Note = parameter.Note ?? string.Empty;

            repository.Insert(newVmiLocation);

            result.VmiLocation = newVmiLocation;
            result.Customer.IsVmiLocation = true;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
