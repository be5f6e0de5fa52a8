/*
 * Works out which bill-to fields are disabled and which are required for a given bill-to on a
 * given website. Both the customer and the website are loaded first, and either one missing
 * returns the same CustomerBillToNotFound subcode with no message. Customer settings come from the
 * settings handler. CustomerHelper then derives the disabled list, and that list feeds the
 * required-field calculation.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Handlers.Helpers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System.Collections.Generic;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("GetBillToFieldPropertiesHandler")]
    public class GetBillToFieldPropertiesHandler : HandlerBase<GetBillToFieldPropertiesParameter, GetBillToFieldPropertiesResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ICustomerHelper CustomerHelper;

        public GetBillToFieldPropertiesHandler(IHandlerFactory handlerFactory, ICustomerHelper customerHelper)
        {
            this.HandlerFactory = handlerFactory;
            this.CustomerHelper = customerHelper;
        }

        public override int Order => 500;

        public override GetBillToFieldPropertiesResult Execute(IUnitOfWork unitOfWork, GetBillToFieldPropertiesParameter parameter, GetBillToFieldPropertiesResult result)
        {
            Customer billTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId);
            if (billTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.CustomerBillToNotFound);
            }

            Website website = unitOfWork.GetRepository<Website>().Get(parameter.WebsiteId);
            if (website == null)
            {
                // A missing website reports CustomerBillToNotFound, the same subcode as a missing
                // customer.
                return this.CreateErrorServiceResult(result, SubCode.CustomerBillToNotFound);
            }

            GetCustomerSettingsResult customerSettings = this.HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>()
                                                             .Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

            // Disabled fields are computed first because GetBillToRequiredFields takes them as an
            // input.
            IList<string> disabledFields = this.CustomerHelper.GetBillToDisabledFields(unitOfWork, customerSettings, billTo, website);
            IList<string> requiredFields = this.CustomerHelper.GetBillToRequiredFields(unitOfWork, customerSettings, disabledFields, website);

            result.DisabledFields = disabledFields;
            result.RequiredFields = requiredFields;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
