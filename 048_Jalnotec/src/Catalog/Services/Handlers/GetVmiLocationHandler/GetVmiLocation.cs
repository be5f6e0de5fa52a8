/*
 * Fetches a single VMI location by calling the location collection service with one id and
 * promoting its first per-location result to be this chain's result. The customer flags are
 * forwarded so the collection lookup loads the same customer data. A failed collection call passes
 * its sub-code and message through, and an empty collection or a null first entry becomes a
 * NotFound error.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System;
using System.Linq;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationHandler
{
    [DependencyName("GetVmiLocation")]
    public sealed class GetVmiLocation : HandlerBase<GetVmiLocationParameter, GetVmiLocationResult>
    {
        IVmiLocationService _vmiLocationService;
        public GetVmiLocation(IVmiLocationService vmiLocationService)
        {
            _vmiLocationService = vmiLocationService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetVmiLocationResult Execute(IUnitOfWork unitOfWork, GetVmiLocationParameter parameter, GetVmiLocationResult result)
        {
            var vmiLocationResult = _vmiLocationService.GetVmiLocationCollection(new GetVmiLocationCollectionParameter(parameter.VmiLocationId)
            {
                GetCustomerLabel = parameter.GetCustomerLabel,
                GetCustomer = parameter.GetCustomer
            });

            if (vmiLocationResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, vmiLocationResult.SubCode, vmiLocationResult.Message);
            }

            if (vmiLocationResult.GetVmiLocationResults.Count < 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
            }

            // When the collection holds several entries, only the first is used.
            var customerVmiLocationResult = vmiLocationResult.GetVmiLocationResults.First();

            if (customerVmiLocationResult == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
            }

            // The incoming result object is replaced rather than filled in. Later handlers get the
            // collection's item, and anything set on the original instance before this point is
            // dropped.
            result = customerVmiLocationResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
