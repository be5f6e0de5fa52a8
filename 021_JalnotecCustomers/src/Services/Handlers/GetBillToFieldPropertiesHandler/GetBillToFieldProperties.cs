/*
 * Works out which bill-to address fields are disabled and which are required for one bill-to
 * customer on the current website, then hands the filled result to the next handler. Execute loads
 * the customer settings first, then the bill-to customer. It stops with an error result if either
 * step fails. Disabled fields are derived from the website's cached bill-to field definitions, the
 * settings flag for bill-to address edits and the customer. Required fields are then derived from
 * the same definitions together with the disabled names.
 */
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetBillToFieldPropertiesHandler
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

    [DependencyName("GetBillToFieldProperties")]
    public sealed class GetBillToFieldProperties : HandlerBase<GetBillToFieldPropertiesParameter, GetBillToFieldPropertiesResult>
    {
        private readonly ICustomerService customerService;
        private readonly ICustomerUtilities customerUtilities;

        public GetBillToFieldProperties(ICustomerService customerService, ICustomerUtilities customerUtilities)
        {
            this.customerService = customerService;
            this.customerUtilities = customerUtilities;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetBillToFieldPropertiesResult Execute(IUnitOfWork unitOfWork, GetBillToFieldPropertiesParameter parameter, GetBillToFieldPropertiesResult result)
        {
            var customerSettingsResult = this.customerService.GetSettings(new GetSettingsParameter());
            // A settings failure is passed back with its own subcode and message, and the next
            // handler is not called.
            if (customerSettingsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, customerSettingsResult.SubCode, customerSettingsResult.Message);
            }

            var billTo = unitOfWork.GetRepository<Jalnotec.Data.Entities.Customer>().Get(parameter.BillToId);
            // A BillToId that matches no customer is reported as an invalid address value.
            if (billTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.InvalidAddressValue);
            }

            var billToAddressFieldEntity = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);
            // Only the field names are kept, as a list that feeds both the required-field lookup
            // and the result.
            var disabledFields = customerUtilities.GetDisabledBillToAddressFields(unitOfWork, customerSettingsResult.AllowBillToAddressEdit, billToAddressFieldEntity, billTo).Select(field => field.FieldName).ToList();
            // The disabled names are an input here, so this call must come after the disabled list
            // is built.
            var requiredFields = customerUtilities.GetRequiredBillToAddressFields(unitOfWork, billToAddressFieldEntity, disabledFields);

            result.DisabledFields = disabledFields;
            result.RequiredFields = requiredFields;

            // Control reaches the next handler only when both the settings and the customer load
            // succeed.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
