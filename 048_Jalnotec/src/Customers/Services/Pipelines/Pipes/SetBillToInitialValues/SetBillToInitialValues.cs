/*
 * Fills a new bill-to customer with starting values before it is saved. If asked, it first draws a
 * customer number through the customer pipeline and stops with that call's error if it fails. A
 * guest whose configured guest ERP customer exists copies that record's codes, credit limit and
 * pricing customer. Every other customer gets the codes and credit limit from customer default
 * settings. Last, it marks the customer as both bill-to and ship-to and sets the default currency,
 * customer sequence and default warehouse. All changes are made directly on parameter.BillTo.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.SetBillToInitialValues
{
    public sealed class SetBillToInitialValues : IPipe<SetBillToInitialValuesParameter, SetBillToInitialValuesResult>
    {
        private readonly CustomerDefaultsSettings customerDefaultsSettings;
        /// <summary>
        /// Held as Lazy, so the pipeline is resolved through Value only when a customer number is
        /// needed.
        /// </summary>
        private readonly Lazy<ICustomerPipeline> customerPipeline;

        public SetBillToInitialValues(CustomerDefaultsSettings customerDefaultsSettings, Lazy<ICustomerPipeline> customerPipeline)
        {
            this.customerDefaultsSettings = customerDefaultsSettings;
            this.customerPipeline = customerPipeline;
        }

        public int Order => 100;

        public SetBillToInitialValuesResult Execute(IUnitOfWork unitOfWork, SetBillToInitialValuesParameter parameter, SetBillToInitialValuesResult result)
        {
            var customer = parameter.BillTo;
            var customerRepository = unitOfWork.GetRepository<Customer>();

            // The number is drawn with an empty parameter, so GetNextCustomerNumber uses the
            // prefix and format from account settings. On failure, the code, SubCode and message
            // are copied and the method returns before any defaults are applied.
            if (parameter.AssignCustomerNumber)
            {
                var getNextCustomerNumberResult = this.customerPipeline.Value.GetNextCustomerNumber(new GetNextCustomerNumberParameter());
                if (getNextCustomerNumberResult.ResultCode != ResultCode.Success)
                {
                    result.ResultCode = getNextCustomerNumberResult.ResultCode;
                    result.SubCode = getNextCustomerNumberResult.SubCode;
                    result.Messages.Add(new ResultMessage { Message = getNextCustomerNumberResult.Message });

                    return result;
                }

                customer.CustomerNumber = getNextCustomerNumberResult.CustomerNumber;
            }

            // The guest branch runs only when the customer is a guest and the GuestErpCustomerId
            // lookup finds a record. A guest with no such record falls to the settings defaults
            // below. Only this branch sets PricingCustomer and PricingCustomerId.
            if (customer.IsGuest && customerRepository.Get(this.customerDefaultsSettings.GuestErpCustomerId) is { } guestCustomer)
            {
                customer.BankCode = guestCustomer.BankCode;
                customer.CustomerType = guestCustomer.CustomerType;
                customer.EndUserType = guestCustomer.EndUserType;
                customer.ShipCode = guestCustomer.ShipCode;
                customer.TermsCode = guestCustomer.TermsCode;
                customer.CreditLimit = guestCustomer.CreditLimit;
                customer.PricingCustomer = guestCustomer;
                customer.PricingCustomerId = guestCustomer.Id;
            }
            else
            {
                // Non-guests, and guests without a guest ERP record, take these values from
                // customer default settings and leave the pricing customer untouched.
                customer.BankCode = this.customerDefaultsSettings.BankCode;
                customer.CustomerType = this.customerDefaultsSettings.CustomerType;
                customer.EndUserType = this.customerDefaultsSettings.EndUserType;
                customer.ShipCode = this.customerDefaultsSettings.ShipCode;
                customer.TermsCode = this.customerDefaultsSettings.TermsCode;
                customer.CreditLimit = this.customerDefaultsSettings.CreditLimit;
            }

            customer.IsBillTo = true;
            customer.IsShipTo = true;
            // The currency is looked up by the configured code. If none is found, CurrencyId
            // becomes null and CurrencyCode becomes an empty string, not null.
            customer.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(this.customerDefaultsSettings.CurrencyCode);
            customer.CurrencyId = customer.Currency?.Id;
            customer.CurrencyCode = customer.Currency?.CurrencyCode ?? string.Empty;
            customer.CustomerSequence = this.customerDefaultsSettings.CustomerSequence;
            // The id is copied from the loaded warehouse, so it is null when no default warehouse
            // exists.
            customer.DefaultWarehouse = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetDefault();
            customer.DefaultWarehouseId = customer.DefaultWarehouse?.Id;

            // The success path returns a fresh result object, while the failure path above returns
            // the passed-in result carrying the error.
            return new SetBillToInitialValuesResult();
        }
    }
}
