/*
 * Adjusts an ordered quantity to a product's rounding rule. The rule, units per base unit and
 * multiple sale quantity come from the product when the line's unit of measure is the product's
 * own. Otherwise they come from a matching ProductUnitOfMeasure row with a positive
 * QtyPerBaseUnitOfMeasure. With no such row, or a rule text matching none of the cases, the
 * quantity comes back unchanged.
 */
namespace Jalnotec.Plugins.Utilities
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;

    public class RoundingRulesProvider : IRoundingRulesProvider, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public RoundingRulesProvider(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        public decimal ApplyRoundingRules(Product product, string orderLineUnitOfMeasure, decimal qtyOrdered)
        {
            var newQtyOrdered = qtyOrdered;
            var roundingRule = "No Rounding";
            var qtyPerBaseUnitOfMeasure = 1.0M;
            // A multiple of zero is treated as 1, so the Multiple Only division below never
            // divides by zero.
            var multipleSaleQty = product.MultipleSaleQty == 0 ? 1 : product.MultipleSaleQty;

            // the unit of measure is the default unit of measure
            if (orderLineUnitOfMeasure.Equals(product.UnitOfMeasure))
            {
                // Reached only on an exact, case-sensitive match with the product's unit; a null
                // orderLineUnitOfMeasure throws before this point.
                roundingRule = product.RoundingRule;
            }
            else
            {
                // unit of measure from the quick order page
                var productUnitOfMeasure = this.UnitOfWork.GetRepository<ProductUnitOfMeasure>().GetTable().FirstOrDefault(p => p.ProductId == product.Id && p.UnitOfMeasure.Equals(orderLineUnitOfMeasure) && p.QtyPerBaseUnitOfMeasure > 0);

                if (productUnitOfMeasure != null)
                {
                    roundingRule = productUnitOfMeasure.RoundingRule;
                    qtyPerBaseUnitOfMeasure = productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                    // A zero multiple on the unit row keeps the product's multiple rather than
                    // replacing it.
                    multipleSaleQty = productUnitOfMeasure.MultipleSaleQty == 0 ? multipleSaleQty : productUnitOfMeasure.MultipleSaleQty;
                }
            }

            switch (roundingRule)
            {
                case "Round":
                    // AwayFromZero sends 2.5 to 3, where the default midpoint rule would give 2.
                    newQtyOrdered = Math.Round(qtyOrdered, MidpointRounding.AwayFromZero);
                    break;
                case "Round Up":
                    newQtyOrdered = Math.Ceiling(qtyOrdered);
                    break;
                case "Truncate":
                    newQtyOrdered = Math.Truncate(qtyOrdered);
                    break;
                case "Multiple Only":
                    // For units smaller than the base unit, the multiple is first rescaled into
                    // this unit; Math.Round here uses the default to-even midpoint rule.
                    if (qtyPerBaseUnitOfMeasure < 1)
                    {
                        // break it up per base UOM and then handle (i.e. Ounces)
                        var newMultipleSaleQty = Math.Round(multipleSaleQty / qtyPerBaseUnitOfMeasure);
                        // Example: multiple 1 and 0.0625 per base unit give 16; ordering 20
                        // truncates to 16, and the remainder 4 raises it to 32.
                        var newQty = Math.Truncate(qtyOrdered / newMultipleSaleQty) * newMultipleSaleQty;
                        if ((qtyOrdered % newMultipleSaleQty) > 0)
                        {
                            newQty += newMultipleSaleQty;
                        }

                        newQtyOrdered = newQty;
                    }
                    else
                    {
                        // break it up per the multiple sale qty (i.e. UOM of Pack)
                        var newQty = Math.Truncate(qtyOrdered / multipleSaleQty) * multipleSaleQty;
                        // Example: multiple 6 and an order of 14 truncate to 12, and the remainder
                        // 2 raises it to 18; an exact 12 stays 12.
                        if ((qtyOrdered % multipleSaleQty) > 0)
                        {
                            newQty += multipleSaleQty;
                        }

                        newQtyOrdered = newQty;
                    }

                    break;
            }

            return newQtyOrdered;
        }
    }
}
