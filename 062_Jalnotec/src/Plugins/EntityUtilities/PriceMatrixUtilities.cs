/*
 * Builds string key lists for price matrix lookups: one from a customer, one from products.
 * Customer keys start with an empty entry, then the pricing customer's id and price code, then its
 * parent's id and price code. Product keys list each product's id, followed by its price code.
 * Blank price codes are skipped, and price codes or parent ids already in the list are not added
 * again.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.Accounts;

namespace Jalnotec.Plugins.EntityUtilities
{
    using Jalnotec.Data.Entities;
    public class PriceMatrixUtilities : IPriceMatrixUtilities, IDependency
    {
        public List<string> GetCustomerKeyParts(Customer billTo, Customer shipTo, List<string> productIds)
        {
            // The empty entry is always first, so the caller gets a one-item list even when no
            // customer resolves.
            var customerKeyParts = new List<string> { string.Empty };

            var pricingCustomer = this.GetPricingCustomer(billTo, shipTo);
            if (pricingCustomer == null)
            {
                return customerKeyParts;
            }

            customerKeyParts.Add(pricingCustomer.Id.ToString());
           
            // Appends an empty entry to the caller's own product id list, changing the list it
            // passed in.
            productIds.Add(string.Empty);

            if (!pricingCustomer.PriceCode.IsBlank() && !customerKeyParts.Contains(pricingCustomer.PriceCode))
            {
                customerKeyParts.Add(pricingCustomer.PriceCode);
            }

            // With no parent, the list holds at most three entries: empty, id and price code.
            if (pricingCustomer.Parent == null)
            {
                return customerKeyParts;
            }

            if (!customerKeyParts.Contains(pricingCustomer.Parent.Id.ToString()))
            {
                customerKeyParts.Add(pricingCustomer.Parent.Id.ToString());
            }

            if (!pricingCustomer.Parent.PriceCode.IsBlank() && !customerKeyParts.Contains(pricingCustomer.Parent.PriceCode))
            {
                customerKeyParts.Add(pricingCustomer.Parent.PriceCode);
            }

            return customerKeyParts;
        }

        public List<string> GetProductKeyParts(IList<Product> products)
        {
            var productKeyParts = new List<string>();

            foreach (var product in products)
            {
                productKeyParts.Add(product.Id.ToString());

                if (!product.PriceCode.IsBlank() && !productKeyParts.Contains(product.PriceCode))
                {
                    productKeyParts.Add(product.PriceCode);
                }
            }

            return productKeyParts;
        }

        private Customer GetPricingCustomer(Customer billTo, Customer shipTo)
        {
            // Tries ship-to's pricing customer, then bill-to's, then ship-to itself, then bill-to.
            // For example, a null shipTo and a billTo with no pricing customer yields billTo. The
            // result is null only when both are null.
            return shipTo?.PricingCustomer ?? billTo?.PricingCustomer ?? shipTo ?? billTo;
        }
    }
}
