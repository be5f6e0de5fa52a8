/*
 * Works out which ship-to address fields are disabled and which are required for a given bill-to
 * and ship-to pair on the current website, then passes the filled result to the next handler.
 * Execute loads the customer settings and the bill-to customer, and returns an error result if
 * either is missing or fails. It then loads the ship-to customer and the website's cached ship-to
 * field definitions. Disabled field names are derived from the settings flag for ship-to address
 * edits, and required fields from the same definitions and the disabled names.
 */
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetShipToFieldPropertiesHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetShipToFieldProperties")]
    public sealed class GetShipToFieldProperties : HandlerBase<GetShipToFieldPropertiesParameter, GetShipToFieldPropertiesResult>
    {
        private readonly ICustomerService customerService;
        private readonly ICustomerUtilities customerUtilities;

        public GetShipToFieldProperties(ICustomerService customerService, ICustomerUtilities customerUtilities)
        {
            this.customerService = customerService;
            this.customerUtilities = customerUtilities;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetShipToFieldPropertiesResult Execute(IUnitOfWork unitOfWork, GetShipToFieldPropertiesParameter parameter, GetShipToFieldPropertiesResult result)
        {
            var customerSettingsResult = this.customerService.GetSettings(new GetSettingsParameter());
            if (customerSettingsResult.ResultCode != ResultCode.Success)
            {
                // The settings call's own subcode and message are passed back, and the next
                // handler is not called.
                return this.CreateErrorServiceResult(result, customerSettingsResult.SubCode, customerSettingsResult.Message);
            }

            var billTo = unitOfWork.GetRepository<Jalnotec.Data.Entities.Customer>().Get(parameter.BillToId);
            if (billTo == null)
            {
                // An unknown BillToId gives an invalid address value error before any ship-to work
                // is done.
                return this.CreateErrorServiceResult(result, SubCode.InvalidAddressValue);
            }

            // Unlike the bill-to lookup, a missing ship-to record does not stop the handler, and
            // the null value goes on to both utility calls.
            var shipTo = unitOfWork.GetRepository<Jalnotec.Data.Entities.Customer>().Get(parameter.ShipToId);
            var shipToAddressFieldEntity = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);
            var disabledFields = customerUtilities.GetDisabledShipToAddressFields(unitOfWork, customerSettingsResult.AllowShipToAddressEdit, shipToAddressFieldEntity, billTo, shipTo).Select(field => field.FieldName).ToList();
            // This call takes the disabled names as input, so it must run after the disabled list
            // is built.
            var requiredFields = customerUtilities.GetRequiredShipToAddressFields(unitOfWork, shipToAddressFieldEntity, disabledFields, billTo, shipTo);

            result.DisabledFields = disabledFields;
            result.RequiredFields = requiredFields;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
