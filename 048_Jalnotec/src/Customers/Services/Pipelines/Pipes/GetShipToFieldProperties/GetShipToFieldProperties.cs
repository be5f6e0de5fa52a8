/*
 * Works out, for a ship-to under a given bill-to on the current website, which address fields are
 * disabled and which are required. It fetches customer settings, loads both customers by id and
 * reads the website's cached ship-to address field definitions. It then passes all of them to the
 * customer utilities and stores the resulting name lists on the result. A settings failure or a
 * missing bill-to ends the pipe with an error before the field definitions are read.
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

namespace Jalnotec.Customers.Services.Pipelines.Pipes.GetShipToFieldProperties
{
    [DependencyName("GetShipToFieldProperties")]
    public sealed class GetShipToFieldProperties : IPipe<GetShipToFieldPropertiesParameter, GetShipToFieldPropertiesResult>
    {
        private readonly ICustomerUtilities customerUtilities;
        private readonly ICustomerService customerService;

        public GetShipToFieldProperties(ICustomerService customerService, ICustomerUtilities customerUtilities)
        {
            this.customerService = customerService;
            this.customerUtilities = customerUtilities;
        }

        public int Order => 100;

        public GetShipToFieldPropertiesResult Execute(IUnitOfWork unitOfWork, GetShipToFieldPropertiesParameter parameter, GetShipToFieldPropertiesResult result)
        {
            // Settings are read first because AllowShipToAddressEdit feeds the disabled-field
            // rule. A failed call is returned with its SubCode and Message.
            var settingsResult = this.customerService.GetSettings(new GetSettingsParameter());
            if (settingsResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<GetShipToFieldPropertiesResult>(result, settingsResult.SubCode, settingsResult.Message);
            }

            var customerRepository = unitOfWork.GetRepository<Customer>();

            var billTo = customerRepository.Get(parameter.BillToId);
            if (billTo == null)
            {
                // Only the bill-to is required to exist; its absence returns RecordNotFound.
                return PipelineHelper.CreateErrorPipelineResult<GetShipToFieldPropertiesResult>(result, SubCode.RecordNotFound);
            }

            // No check follows this lookup; whatever Get returns for the ship-to id is handed to
            // both field rules as it is.
            var shipTo = customerRepository.Get(parameter.ShipToId);

            var shipToRepository = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>();
            var shipToFields = shipToRepository.GetCachedShipToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);

            // Disabled fields are reduced to FieldName strings first, because the required-field
            // rule takes that list together with both customers.
            var disabledFields = this.customerUtilities.GetDisabledShipToAddressFields(unitOfWork, settingsResult.AllowShipToAddressEdit, shipToFields, billTo, shipTo).Select(field => field.FieldName).ToList();
            var requiredFields = this.customerUtilities.GetRequiredShipToAddressFields(unitOfWork, shipToFields, disabledFields, billTo, shipTo);

            result.DisabledFields = disabledFields;
            result.RequiredFields = requiredFields;

            return result;
        }
    }
}
