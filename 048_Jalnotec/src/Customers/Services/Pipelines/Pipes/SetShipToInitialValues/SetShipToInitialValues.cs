/*
 * Prepares a new ship-to customer from its bill-to. It can first draw the next customer sequence
 * through the customer pipeline. It then marks the record as a ship-to child of the bill-to and
 * copies the bill-to's codes, currency and warehouse. For a drop-ship address, it overrides
 * pricing, currency, salesperson and terms from the current site context's ship-to. The ship-to in
 * the parameter is changed in place, and the returned result carries only success or error.
 */
namespace Jalnotec.Customers.Services.Pipelines.Pipes.SetShipToInitialValues
{
    using System;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Customers.Services.Pipelines.Results;


    public sealed class SetShipToInitialValues : IPipe<SetShipToInitialValuesParameter, SetShipToInitialValuesResult>
    {
        #region Fields

        /// <summary>
        /// The pipeline is Lazy because the customer pipeline itself runs this pipe, and it is only
        /// resolved when Execute first reads Value.
        /// </summary>
        private readonly Lazy<ICustomerPipeline> customerPipeline;

        #endregion

        #region Constructors

        public SetShipToInitialValues(Lazy<ICustomerPipeline> customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This is the fixed position value of this pipe within its pipeline.
        /// </summary>
        public int Order
        {
            get
            {
                return 100;
            }
        }

        #endregion

        #region Public Methods

        public SetShipToInitialValuesResult Execute(IUnitOfWork unitOfWork, SetShipToInitialValuesParameter parameter, SetShipToInitialValuesResult result)
        {
            var billTo = parameter.BillTo;
            var shipTo = parameter.ShipTo;

            // For a drop-ship address, the sequence request is sent with OneTimeAddress set.
            if (parameter.AssignCustomerSequence)
            {
                var responseGetNextCustomerSequence = this.customerPipeline.Value.GetNextCustomerSequence(new GetNextCustomerSequenceParameter(billTo.CustomerNumber)
                {
                    OneTimeAddress = shipTo.IsDropShip
                });

                // The method stops before any field is written, so a failed sequence request
                // leaves the ship-to unchanged and passes on its sub-code and message.
                if (responseGetNextCustomerSequence.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, responseGetNextCustomerSequence.SubCode, responseGetNextCustomerSequence.Message);
                }

                shipTo.CustomerSequence = responseGetNextCustomerSequence.CustomerSequence;
            }

            shipTo.IsBillTo = false;
            shipTo.IsShipTo = true;
            shipTo.IsGuest = billTo.IsGuest;
            shipTo.ParentId = billTo.Id;
            shipTo.CustomerNumber = billTo.CustomerNumber;

            // A bill-to with no currency gives a null CurrencyId and an empty CurrencyCode rather
            // than null, and a missing warehouse likewise gives a null DefaultWarehouseId.
            shipTo.EndUserType = billTo.EndUserType;
            shipTo.TermsCode = billTo.TermsCode;
            shipTo.BankCode = billTo.BankCode;
            shipTo.ShipCode = billTo.ShipCode;
            shipTo.TaxCode1 = billTo.TaxCode1;
            shipTo.TaxCode2 = billTo.TaxCode2;
            shipTo.PriceCode = billTo.PriceCode;
            shipTo.Currency = billTo.Currency;
            shipTo.CurrencyId = billTo.Currency?.Id;
            shipTo.CurrencyCode = (billTo.Currency?.CurrencyCode) ?? string.Empty;
            shipTo.DefaultWarehouse = billTo.DefaultWarehouse;
            shipTo.DefaultWarehouseId = billTo.DefaultWarehouse?.Id;

            if (billTo.IsGuest)
            {
                shipTo.PricingCustomerId = billTo.PricingCustomerId;
                shipTo.PricingCustomer = billTo.PricingCustomer;
            }

            // This block runs after the guest copy, so for a drop ship the context ship-to wins.
            // The Id and reference fields are assigned outright, while the ?? fields keep the
            // values copied from the bill-to. For example, with no current ship-to,
            // PricingCustomerId and CurrencyId become null but TermsCode keeps the bill-to's
            // value.
            if (shipTo.IsDropShip)
            {
                var currentShipTo = SiteContext.Current.ShipTo;
                shipTo.PricingCustomerId = currentShipTo?.Id;
                shipTo.PricingCustomer = currentShipTo;

                shipTo.CurrencyId = currentShipTo?.CurrencyId;
                shipTo.Currency = currentShipTo?.Currency;

                shipTo.PrimarySalespersonId = currentShipTo?.PrimarySalespersonId;
                shipTo.PrimarySalesperson = currentShipTo?.PrimarySalesperson;

                shipTo.ErpSequence = currentShipTo?.ErpSequence ?? shipTo.ErpSequence;
                shipTo.CustomerType = currentShipTo?.CustomerType ?? shipTo.CustomerType;

                shipTo.TermsCode = currentShipTo?.TermsCode ?? shipTo.TermsCode;
                shipTo.ShipCode = currentShipTo?.ShipCode ?? shipTo.ShipCode;
                shipTo.TaxCode1 = currentShipTo?.TaxCode1 ?? shipTo.TaxCode1;
                shipTo.TaxCode2 = currentShipTo?.TaxCode2 ?? shipTo.TaxCode2;
                shipTo.CurrencyCode = currentShipTo?.CurrencyCode ?? shipTo.CurrencyCode;
                shipTo.FreightTerms = currentShipTo?.FreightTerms ?? shipTo.FreightTerms;
            }

            // A new empty result is returned rather than the one passed in.
            return new SetShipToInitialValuesResult();
        }
        #endregion
    }
}
