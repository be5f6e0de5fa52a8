/*
 * Packs an order's shippable units into packages sized from the carrier's package definitions.
 * MakePackages walks every active order line whose product has no shipping amount override and
 * adds the product's shipping weight once per ordered unit. AddToPackage either grows the current
 * package or closes it and starts a new one. Each closed package has its weight rounded up before
 * it is added to the shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using JalnoTec.Model.Interfaces;
using JalnoTec.Model.Interfaces.Repositories;
using Jalnotec.Plugins.ShippingEngine;

namespace Jalnotec.Core.Plugins
{
	[DependencyName("Standard")]
	public class OrderPackagerStandard : IOrderPackager
	{
		protected readonly IUnitOfWork UnitOfWork;

		public OrderPackagerStandard(IUnitOfWork unitOfWork)
		{
			this.UnitOfWork = unitOfWork;
		}

		public virtual IList<Package> MakePackages(CustomerOrder customerOrder, Carrier carrier)
		{
			IList<Package> packages = new List<Package>();
			// If every line is overridden or inactive, no package is produced, not even an empty
			// one.
			if (customerOrder.OrderLines.All((OrderLine orderLine) => {
				if (orderLine.Product.ShippingAmountOverride.HasValue)
				{
					return true;
				}
				return !orderLine.IsActive;
			}))
			{
				return packages;
			}
			Package package = new Package();
			foreach (OrderLine resultPackages in customerOrder.OrderLines.Where<OrderLine>((OrderLine orderLine) => {
				if (orderLine.Product.ShippingAmountOverride.HasValue)
				{
					return false;
				}
				return orderLine.IsActive;
			}))
			{
				// The loop runs while i is below a decimal quantity. A QtyOrdered of 2.5 therefore
				// adds the product three times.
				for (int i = 0; (decimal)i < resultPackages.QtyOrdered; i++)
				{
					package = this.AddToPackage(carrier, resultPackages.Product, package, packages);
				}
			}
			package.Weight = Math.Ceiling(package.Weight);
			packages.Add(package);
			return packages;
		}

		protected virtual Package AddToPackage(Carrier carrier, Product product, Package package, IList<Package> packages)
		{
			// Picks the lightest active carrier package whose weight limit can hold the current
			// weight plus this product. For example, with limits 10 and 20, a current weight of 15
			// and a product weight of 4, the 20 package is chosen.
			CarrierPackage carrierPackage = carrier.CarrierPackages.Where<CarrierPackage>((CarrierPackage p) => {
				if (p.Weight < package.Weight + product.ShippingWeight)
				{
					return false;
				}
				return p.IsActive;
			}).OrderBy<CarrierPackage, decimal>((CarrierPackage p) => p.Weight).FirstOrDefault<CarrierPackage>();
			IApplicationSettingRepository typedRepository = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>();
			// Nothing holds the combined weight, so the current package is closed and a fresh one
			// is started. It is sized by the lightest package that fits this product alone.
			if (carrierPackage == null)
			{
				IEnumerable<CarrierPackage> carrierPackages = carrier.CarrierPackages;
				carrierPackage = carrierPackages.Where<CarrierPackage>((CarrierPackage p) => {
					if (p.Weight < product.ShippingWeight)
					{
						return false;
					}
					return p.IsActive;
				}).OrderBy<CarrierPackage, decimal>((CarrierPackage p) => p.Weight).FirstOrDefault<CarrierPackage>();
				// If even the product alone fits nowhere, a package definition is created on the
				// carrier. It uses the default dimension settings and a weight limit equal to the
				// product's weight.
				if (carrierPackage == null)
				{
					carrierPackage = new CarrierPackage()
					{
						Name = string.Concat("Auto-created Package for ", product.Name),
						Length = typedRepository.GetOrCreateByName<int>("DefaultPackageLength"),
						Width = typedRepository.GetOrCreateByName<int>("DefaultPackageWidth"),
						Height = typedRepository.GetOrCreateByName<int>("DefaultPackageHeight"),
						Weight = product.ShippingWeight
					};
					carrier.AddCarrierPackage(carrierPackage);
				}
				// A package with no weight yet is discarded rather than added.
				if (package.Weight > new decimal(0))
				{
					package.Weight = Math.Ceiling(package.Weight);
					packages.Add(package);
				}
				package = new Package();
			}
			package.Length = carrierPackage.Length;
			package.Width = carrierPackage.Width;
			package.Height = carrierPackage.Height;
			package.Weight = package.Weight + product.ShippingWeight;
			return package;
		}
	}
}
