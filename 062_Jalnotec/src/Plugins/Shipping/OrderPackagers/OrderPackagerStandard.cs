/*
 * Splits a customer order's shippable lines into packages for a carrier, giving each package a
 * length, width, height and weight. MakePackages filters the lines, sends ship-separately lines to
 * ProcessShipSeparatelyOrderLines and the rest to ProcessNonShipSeparatelyOrderLines, then joins
 * the two lists. Both paths pick boxes from the carrier's CarrierPackages, where a box's Weight
 * works as its weight capacity, and choose the lightest active box that still fits. When no box
 * fits even one unit, a package named after the product's ErpNumber is created or updated on the
 * carrier, so a call can change the carrier's package list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Core.Plugins.Shipping.OrderPackager;
using Jalnotec.Core.SystemSetting.Groups.Shipping;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Shipping.OrderPackagers
{
    [DependencyName("Standard")]
    public class OrderPackagerStandard : IOrderPackager
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly IProductUtilities ProductUtilities;
        protected readonly ShippingGeneralSettings ShippingGeneralSettings;

        public OrderPackagerStandard(IUnitOfWorkFactory unitOfWorkFactory, IOrderLineUtilities orderLineUtilities, IProductUtilities productUtilities, ShippingGeneralSettings shippingGeneralSettings)
        {
            // The unit of work is fetched once, at construction, so every call on this instance
            // shares it.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            OrderLineUtilities = orderLineUtilities;
            ProductUtilities = productUtilities;
            ShippingGeneralSettings = shippingGeneralSettings;
        }

        public virtual IList<Package> MakePackages(CustomerOrder customerOrder, Carrier carrier)
        {
            // Lines with a shipping amount override, or inactive lines, need no package. All is
            // also true for an order with no lines, so an empty order yields no packages.
            var hasAllBeenDetermined = customerOrder.OrderLines.All(
                o => o.Product.ShippingAmountOverride.HasValue
                     || !OrderLineUtilities.GetIsActive(o));
            if (hasAllBeenDetermined)
            {
                return new List<Package>();
            }

            // Quote and Job orders keep products that require a quote; any other order type drops
            // them.
            var types = new[] {"Quote", "Job"};
            var activeOrderLines = customerOrder.OrderLines.Where(o => !o.Product.ShippingAmountOverride.HasValue && OrderLineUtilities.GetIsActive(o)).Where(o => types.Contains(customerOrder.Type) || !ProductUtilities.IsQuoteRequired(o.Product)).ToList();
            var shipSeparatelyOrderLines = activeOrderLines.Where(o => o.Product.ShipSeparately).ToList();
            var nonShipSeparatelyOrderLines = activeOrderLines.Where(o => !o.Product.ShipSeparately).ToList();
            // Union also removes any package equal to one already in the list, by Package's
            // default equality.
            var results = ProcessShipSeparatelyOrderLines(carrier, shipSeparatelyOrderLines);
            return results
                .Union(ProcessNonShipSeparatelyOrderLines(carrier, nonShipSeparatelyOrderLines))
                .ToList();
        }

        /// <summary>
        /// Packs every line into a running package that carries over from one line to the next, so
        /// different products can share a box. Packages filled along the way are pushed into
        /// packages by ConsolidateToPackage; the last open one is added at the end.
        /// </summary>
        protected virtual IList<Package> ProcessNonShipSeparatelyOrderLines(Carrier carrier, List<OrderLine> orderLines)
        {
            if (!orderLines.Any())
            {
                return new List<Package>();
            }

            var package = new Package();
            var packages = new List<Package>();

            foreach (var orderLine in orderLines)
            {
                // Quantities are counted in whole units: a QtyOrdered of 2.5 becomes Math.Ceiling
                // 3, so three units are placed. The loop ends because each ConsolidateToPackage
                // call reports at least one unit added.
                var currentQuantity = 0;
                while ((decimal)currentQuantity < orderLine.QtyOrdered)
                {
                    var qtyHasNotAddedYet = (int)Math.Ceiling(orderLine.QtyOrdered) - currentQuantity;
                    package = ConsolidateToPackage(carrier, orderLine.Product, package, packages, qtyHasNotAddedYet, out var qtyAdded, orderLine.UnitOfMeasure);
                    currentQuantity += qtyAdded;
                }
            }

            package.Weight = Math.Ceiling(package.Weight);
            // The package still open after the last line is added even when its weight is zero, as
            // happens when all the items weigh nothing.
            packages.Add(package);
            return packages;
        }

        /// <summary>
        /// Single-unit form that places one unit and reports in qty how many units were placed.
        /// </summary>
        protected virtual Package ConsolidateToPackage(Carrier carrier, Product product, Package currentPackage, IList<Package> packages, out int qty, string unitOfMeasure = null)
        {
            return ConsolidateToPackage(carrier, product, currentPackage, packages, 1, out qty, unitOfMeasure);
        }

        /// <summary>
        /// Places up to qtyNeedToAdd units of product and returns the package to keep filling,
        /// which may be a new one. qtyAdded reports how many units went in. A package that gets
        /// closed is appended to packages with its weight rounded up.
        /// </summary>
        protected virtual Package ConsolidateToPackage(Carrier carrier, Product product, Package currentPackage, IList<Package> packages, int qtyNeedToAdd, out int qtyAdded, string unitOfMeasure = null)
        {
            if (currentPackage == null)
            {
                currentPackage = new Package();
            }

            var shippingWeight = ProductUtilities.GetShippingWeight(product, unitOfMeasure);
            // The lightest active box that can hold the current load plus one more unit is chosen,
            // so a package can move up to a bigger box as it fills.
            var boxSize = carrier.CarrierPackages
                .Where(p => p.Weight >= currentPackage.Weight + shippingWeight && p.IsActive)
                .OrderBy(p => p.Weight)
                .FirstOrDefault();
            // No box holds the load plus one unit, so look for the lightest box that holds a
            // single unit and start a fresh package with it.
            if (boxSize == null)
            {
                boxSize = carrier.CarrierPackages
                    .Where(p => p.Weight >= shippingWeight && p.IsActive)
                    .OrderBy(p => p.Weight)
                    .FirstOrDefault();
                if (boxSize == null)
                {
                    // Reusing one name per ErpNumber makes repeated calls update a single carrier
                    // package instead of adding a new one each time. Its capacity is set to one
                    // unit's weight, rounded to five places.
                    var carrierPackageName = $"Auto-created Package for {product.ErpNumber}";
                    var carrierPackage = carrier.CarrierPackages.FirstOrDefault(x => x.Name == carrierPackageName);
                    var existing = carrierPackage != null;
                    if (carrierPackage == null)
                    {
                        carrierPackage = new CarrierPackage {Name = carrierPackageName};
                    }

                    carrierPackage.Length = ShippingGeneralSettings.DefaultPackageLength;
                    carrierPackage.Width = ShippingGeneralSettings.DefaultPackageWidth;
                    carrierPackage.Height = ShippingGeneralSettings.DefaultPackageHeight;
                    carrierPackage.Weight = Math.Round(shippingWeight, 5);
                    if (!existing)
                    {
                        carrier.CarrierPackages.Add(carrierPackage);
                    }

                    boxSize = carrierPackage;
                }

                // Only a package that already holds weight is closed and kept; an empty one is
                // dropped.
                if (currentPackage.Weight > 0.00m)
                {
                    currentPackage.Weight = Math.Ceiling(currentPackage.Weight);
                    packages.Add(currentPackage);
                }

                currentPackage = new Package();
            }

            currentPackage.Length = boxSize.Length;
            currentPackage.Width = boxSize.Width;
            currentPackage.Height = boxSize.Height;

            // current box size is fixed. We cannot just add the weight blindly because it may exceed the package weight max
            qtyAdded = 0;
            if (shippingWeight > 0.00m)
            {
                // the potential qty we could add but cause some surpass to total weight, but <= max weight
                var potentialQty = (boxSize.Weight - currentPackage.Weight) / shippingWeight;
                // Guards the cast to int when the unit weight is tiny next to the spare capacity.
                if (potentialQty > int.MaxValue)
                {
                    qtyAdded = qtyNeedToAdd;
                }
                else
                {
                    var canAddQty = (int)Math.Floor(potentialQty);
                    // Forcing at least one unit keeps the callers' loops moving when the spare
                    // capacity is below one unit's weight. For example, an auto-created box with a
                    // rounded capacity of 0.12345 is below a unit weight of 0.123454.
                    canAddQty = Math.Max(canAddQty, 1);
                    qtyAdded = Math.Min(qtyNeedToAdd, canAddQty);
                }

                currentPackage.Weight += qtyAdded * shippingWeight;
            }
            else
            {
                // Weightless items never fill a box, so every remaining unit goes into the current
                // package.
                qtyAdded = qtyNeedToAdd;
            }

            return currentPackage;
        }

        /// <summary>
        /// Chooses a box the same way as ConsolidateToPackage, but always adds exactly one unit's
        /// weight with no capacity check and never rounds the open package's weight.
        /// </summary>
        protected virtual Package AddToPackage(Carrier carrier, Product product, Package currentPackage, IList<Package> packages, string unitOfMeasure = null)
        {
            if (currentPackage == null)
            {
                currentPackage = new Package();
            }

            var shippingWeight = ProductUtilities.GetShippingWeight(product, unitOfMeasure);
            var boxSize = carrier.CarrierPackages
                .Where(p => p.Weight >= currentPackage.Weight + shippingWeight && p.IsActive)
                .OrderBy(p => p.Weight)
                .FirstOrDefault();
            if (boxSize == null)
            {
                boxSize = carrier.CarrierPackages
                    .Where(p => p.Weight >= shippingWeight && p.IsActive)
                    .OrderBy(p => p.Weight)
                    .FirstOrDefault();
                if (boxSize == null)
                {
                    var carrierPackageName = $"Auto-created Package for {product.ErpNumber}";
                    var carrierPackage = carrier.CarrierPackages.FirstOrDefault(x => x.Name == carrierPackageName);
                    var existing = carrierPackage != null;
                    if (carrierPackage == null)
                    {
                        carrierPackage = new CarrierPackage {Name = carrierPackageName};
                    }

                    carrierPackage.Length = ShippingGeneralSettings.DefaultPackageLength;
                    carrierPackage.Width = ShippingGeneralSettings.DefaultPackageWidth;
                    carrierPackage.Height = ShippingGeneralSettings.DefaultPackageHeight;
                    carrierPackage.Weight = Math.Round(shippingWeight, 5);
                    if (!existing)
                    {
                        carrier.CarrierPackages.Add(carrierPackage);
                    }

                    boxSize = carrierPackage;
                }

                if (currentPackage.Weight > 0.00m)
                {
                    currentPackage.Weight = Math.Ceiling(currentPackage.Weight);
                    packages.Add(currentPackage);
                }

                currentPackage = new Package();
            }

            currentPackage.Length = boxSize.Length;
            currentPackage.Width = boxSize.Width;
            currentPackage.Height = boxSize.Height;

            currentPackage.Weight = currentPackage.Weight + shippingWeight;
            return currentPackage;
        }

        /// <summary>
        /// Ships each line on its own. Full packages of QtyPerShippingPackage units use the
        /// product's own shipping dimensions, and the leftover units are packed one by one into
        /// carrier boxes. A new running package starts for each line, so lines never share a
        /// package.
        /// </summary>
        protected virtual IList<Package> ProcessShipSeparatelyOrderLines(Carrier carrier, List<OrderLine> orderLines)
        {
            var results = new List<Package>();

            foreach (var orderLine in orderLines)
            {
                var orderLineProduct = orderLine.Product;
                var qtyPerPackage = orderLineProduct.QtyPerShippingPackage > 0 ? orderLineProduct.QtyPerShippingPackage : 1;
                var productUnitOfMeasure = orderLineProduct.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == orderLine.UnitOfMeasure);
                // When a product unit of measure matches the line's unit, the quantity is
                // converted to base units; otherwise QtyOrdered is used unchanged. Example: 2 of a
                // unit worth 12 base units gives 24.
                var qtyInBaseUnitOfMeasure = productUnitOfMeasure?.QtyPerBaseUnitOfMeasure * orderLine.QtyOrdered;
                var orderLineQty = qtyInBaseUnitOfMeasure ?? orderLine.QtyOrdered;
                // Example: 7 units at 3 per package give 2 full packages, each weighing 3 ×
                // ShippingWeight, and a remainder of 1.
                var fullPackageCount = Math.Floor(orderLineQty / qtyPerPackage);
                for (var i = 0; i < fullPackageCount; i++)
                {
                    results.Add(new Package
                    {
                        Length = orderLineProduct.ShippingLength,
                        Width = orderLineProduct.ShippingWidth,
                        Height = orderLineProduct.ShippingHeight,
                        Weight = orderLineProduct.ShippingWeight * qtyPerPackage,
                    });
                }

                var currentPackageCount = orderLineQty - fullPackageCount * qtyPerPackage;
                Package currentPackage = null;
                // A fractional remainder still counts as a unit, so a remainder of 1.5 runs the
                // loop twice.
                for (var i = 0; i < currentPackageCount; i++)
                {
                    // The weight here is looked up with the product's own unit of measure, not the
                    // line's. Packages that overflow are added to results inside AddToPackage.
                    currentPackage = AddToPackage(carrier, orderLineProduct, currentPackage, results, orderLineProduct.UnitOfMeasure);
                }

                if (currentPackage != null)
                {
                    results.Add(currentPackage);
                }
            }

            return results;
        }
    }
}
