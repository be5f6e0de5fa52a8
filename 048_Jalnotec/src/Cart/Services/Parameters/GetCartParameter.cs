/*
 * Input for loading a cart. Almost every member is a bool that switches one part of the load or
 * computation on, so all of them are off unless the caller sets them; AlsoPurchasedMaxResults
 * likewise starts at 0.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class GetCartParameter : ParameterBase
    {
        public Guid? CartId { get; set; }

        public bool CreateIfNotFound { get; set; }

        public bool CalculateShipping { get; set; }

        public bool CalculateTax { get; set; }

        public bool GetCostCodes { get; set; }

        public bool GetShippingOptions { get; set; }

        public bool GetPaymentOptions { get; set; }

        public bool GetShipTos { get; set; }

        public bool GetValidation { get; set; }

        public bool GetCartLineResults { get; set; }

        public bool ForModification { get; set; }

        public bool GetRestrictions { get; set; }

        public bool GetCreditCardBillingAddress { get; set; }

        public bool GetWarehouses { get; set; }

        public bool GetAlsoPurchasedProducts { get; set; }

        public int AlsoPurchasedMaxResults { get; set; }

        public bool ForceRecalculation { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool AllowInvalidAddress { get; set; }
    }
}
