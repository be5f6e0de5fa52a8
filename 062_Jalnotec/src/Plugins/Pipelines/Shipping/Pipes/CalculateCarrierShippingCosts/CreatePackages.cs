/*
 * Builds the shipping packages for a customer order so that the pipes that rate and filter
 * shipping costs have something to work on. It picks a packager for the carrier, reloads the order
 * with its lines and products, and stores the packages on the shared result that RateShipment
 * later reads.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
using Jalnotec.Core.Plugins.Shipping.OrderPackager;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts
{
	public sealed class CreatePackages : IPipe<CalculateCarrierShippingCostsParameter, CalculateCarrierShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly IOrderPackagerFactory orderPackagerFactory;

		public CreatePackages(IOrderPackagerFactory orderPackagerFactory)
		{
			this.orderPackagerFactory = orderPackagerFactory;
		}

		/// <summary>
		/// Order 200 is lower than RateShipment's 300, whose rating call reads the Packages this
		/// pipe sets.
		/// </summary>
		public int Order => 200;

		public CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
		{
			var orderPackager = this.orderPackagerFactory.GetOrderPackager(parameter.Carrier);

			// Reloads the order by Id without tracking and eagerly loads lines, products and
			// product units of measure so the packager can read them; First throws if no order has
			// that Id.
			var customerOrder = unitOfWork.GetRepository<CustomerOrder>().GetTableAsNoTracking().Include(o => o.OrderLines).ThenInclude(o => o.Product).ThenInclude(o => o.ProductUnitOfMeasures).First(o => o.Id == parameter.CustomerOrder.Id);

			result.Packages = orderPackager.MakePackages(customerOrder, parameter.Carrier);

			return result;
		}
	}
}
