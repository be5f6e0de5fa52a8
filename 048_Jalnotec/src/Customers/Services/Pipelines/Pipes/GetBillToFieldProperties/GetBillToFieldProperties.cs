/*
 * Works out, for one bill-to customer on the current website, which address fields are disabled
 * and which are required. It fetches customer settings, loads the bill-to by id and reads the
 * website's cached bill-to address field definitions. It then hands these to the customer
 * utilities and writes the two resulting name lists to the result. A failed settings call or a
 * missing customer ends the pipe with an error result before any field data is read.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.GetBillToFieldProperties
{
    [DependencyName("GetBillToFieldProperties")]
    public sealed class GetBillToFieldProperties : IPipe<GetBillToFieldPropertiesParameter, GetBillToFieldPropertiesResult>
    {
        private readonly ICustomerUtilities customerUtilities;
        private readonly ICustomerService customerService;

        public GetBillToFieldProperties(ICustomerService customerService, ICustomerUtilities customerUtilities)
        {
            this.customerService = customerService;
            this.customerUtilities = customerUtilities;
        }

        public int Order => 100;

        public GetBillToFieldPropertiesResult Execute(IUnitOfWork unitOfWork, GetBillToFieldPropertiesParameter parameter, GetBillToFieldPropertiesResult result)
        {
            // Settings come first because AllowBillToAddressEdit drives the disabled-field rule. A
            // failed settings call is returned as an error carrying its SubCode and Message.
            var settingsResult = this.customerService.GetSettings(new GetSettingsParameter());
            if (settingsResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<GetBillToFieldPropertiesResult>(result, settingsResult.SubCode, settingsResult.Message);
            }

            var billTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId);
            if (billTo == null)
            {
                // A bill-to id that matches no customer returns RecordNotFound, and the field
                // lists are left unset.
                return PipelineHelper.CreateErrorPipelineResult<GetBillToFieldPropertiesResult>(result, SubCode.RecordNotFound);
            }

            var billToRepository = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>();
            var billToFields = billToRepository.GetCachedBillToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);

            // The disabled fields are reduced to their FieldName strings. They are computed before
            // the required ones because GetRequiredBillToAddressFields takes this list as input.
            var disabledFields = this.customerUtilities.GetDisabledBillToAddressFields(unitOfWork, settingsResult.AllowBillToAddressEdit, billToFields, billTo).Select(field => field.FieldName).ToList();
            var requiredFields = this.customerUtilities.GetRequiredBillToAddressFields(unitOfWork, billToFields, disabledFields);

            result.DisabledFields = disabledFields;
            result.RequiredFields = requiredFields;

            return result;
        }
    }
}
