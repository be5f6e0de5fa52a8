/*
 * Holds the inputs of a pricing test form: the product, warehouse, customer, unit of measure,
 * date, currency and quantity to price, plus the pricing services to run. The Display attributes
 * supply each field's label.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Catalog.Models
{
    public class PricingTestParameters
    {
        [Display(Name = "Product ID")]
        public virtual string ProductId { get; set; }

        [Display(Name = "Product Name")]
        public virtual string ProductName { get; set; }

        [Display(Name = "Price all Products")]
        public virtual bool PriceAllProducts { get; set; }

        [Display(Name = "Warehouse Name")]
        public virtual string Warehouse { get; set; }

        [Display(Name = "Warehouse ID")]
        public virtual string WarehouseId { get; set; }

        [Display(Name = "Customer Name")]
        public virtual string CustomerName { get; set; }

        [Display(Name = "Customer ID")]
        public virtual string CustomerId { get; set; }

        [Display(Name = "Unit Of Measure")]
        public virtual string UnitOfMeasure { get; set; }

        [Display(Name = "Pricing Date")]
        public virtual DateTime? PricingDate { get; set; }

        [Display(Name = "Currency Code")]
        public virtual string CurrencyCode { get; set; }

        /// <summary>
        /// Non-nullable, so an unbound quantity defaults to zero.
        /// </summary>
        [Display(Name = "Qty")]
        public virtual decimal Qty { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null unless bound or set, unlike CurrencyCodes.
        /// </summary>
        [Display(Name = "Pricing Service(s)")]
        public virtual List<string> PricingServices { get; set; }

        /// <summary>
        /// Starts as an empty list, so a view can enumerate the currency options before any are
        /// added.
        /// </summary>
        public virtual List<SelectListItem> CurrencyCodes { get; set; } = new List<SelectListItem>();
    }
}
