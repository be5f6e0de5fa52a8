/*
 * Adds tax to a cart's pricing result as one pipe of the cart pricing pipeline. Execute returns
 * early unless there is a current or remembered user profile and the parameter asks for taxes. It
 * then reloads the order with its VAT rows when VAT is on, attaches the website if missing, and
 * runs the tax engine. In invalid-address mode, an invalid-address error is recorded on the result
 * instead of being thrown.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Extensions.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Plugins.EntityUtilities;

namespace Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetCartPricingPipes
{
    public sealed class CalculateTaxes : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        /// <summary>
        /// Lazy, so the engine is created only when a tax calculation actually runs.
        /// </summary>
        private readonly Lazy<ITaxEngine> taxEngine;
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        private readonly TaxesSettings taxesSettings;

        public CalculateTaxes(Lazy<ITaxEngine> taxEngine, ICustomerOrderUtilities customerOrderUtilities, TaxesSettings taxesSettings)
        {
            this.taxEngine = taxEngine;
            this.customerOrderUtilities = customerOrderUtilities;
            this.taxesSettings = taxesSettings;
        }

        /// <summary>
        /// Fixed position of this pipe within the pipeline.
        /// </summary>
        public int Order
        {
            get { return 400; }
        }

        public GetCartPricingResult Execute(IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            if (SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null)
            {
                return result;
            }

            if (!parameter.CalculateTaxes)
            {
                return result;
            }

            // Both paths set taxes on the order; only this one catches the invalid-address
            // failure.
            if (parameter.AllowInvalidAddress)
            {
                this.RecalculateTaxAllowInvalidAddress(unitOfWork, parameter.Cart, result);
            }
            else
            {
                this.RecalculateTax(unitOfWork, parameter.Cart);
            }

            result.Cart = parameter.Cart;
            return result;
        }

        private void RecalculateTax(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            // A guest whose bill-to Address1 is blank has no address to tax, so the order is left
            // untouched.
            var isGuest = SiteContext.Current.UserProfileDto != null && SiteContext.Current.UserProfileDto.IsGuest && SiteContext.Current.BillTo.Address1.IsBlank();
            if ((SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null) || isGuest)
            {
                //if there is no user we will do not calculate the tax
                return;
            }

            // An order with no lines has nothing to tax, and TaxAmount keeps its previous value.
            if (customerOrder.OrderLines.Count == 0)
            {
                return;
            }

            // The reloaded entity replaces the local reference only, so the engine works on that
            // instance.
            if (this.ShouldLoadOrderLineVatEntities(customerOrder))
                customerOrder = this.ReloadCustomerOrderWithOrderLineVatEntities(customerOrder, unitOfWork);

            // Skips the lookup when the website is already loaded, for example by the VAT reload;
            // if no website matches the id, the navigation stays null.
            if (customerOrder.WebsiteId != Guid.Empty && customerOrder.Website == null)
            {
                var website = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetTable().FirstOrDefault(x => x.Id == customerOrder.WebsiteId);
                if (website != null)
                {
                    customerOrder.Website = website;
                }
            }

            this.taxEngine.Value.CalculateTax(customerOrder);
            // TaxAmount is read back from the lines only after the engine has filled them.
            customerOrder.TaxAmount = this.customerOrderUtilities.GetTotalTax(customerOrder);
        }

        private bool ShouldLoadOrderLineVatEntities(CustomerOrder customerOrder)
        {
            // An order with an empty Id is not yet stored, so there is nothing to reload.
            return this.taxesSettings.IsVatEnabled() && customerOrder.Id != Guid.Empty;
        }

        private CustomerOrder ReloadCustomerOrderWithOrderLineVatEntities(CustomerOrder customerOrder, IUnitOfWork unitOfWork)
        {
            return unitOfWork.GetRepository<CustomerOrder>()
                .GetTable()
                .Include(o => o.OrderLines)
                .ThenInclude(p => p.OrderLineVat)
                .Include(o => o.Website)
                .FirstOrDefault(o => o.Id == customerOrder.Id);
        }

        private void RecalculateTaxAllowInvalidAddress(IUnitOfWork unitOfWork, CustomerOrder customerOrder, GetCartPricingResult result)
        {
            try
            {
                this.RecalculateTax(unitOfWork, customerOrder);
            }
            catch (Exception ex) when (ex.Message == TaxCalculatorMessages.InvalidAddress)
            {
                result.SubCode = SubCode.TaxCalculationFailed;
            }
        }
    }
}
