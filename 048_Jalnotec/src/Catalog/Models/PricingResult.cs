/*
 * Holds one product's pricing outcome: its name and id, the pricing service's result and that
 * service's name, a quantity, and a long performance figure.
 */
using Jalnotec.Core.Interfaces.Plugins.Pricing;

namespace Jalnotec.Catalog.Models
{
	public class PricingResult
	{
		public virtual string ProductName { get; set; }

		public virtual string ProductId { get; set; }    

		public virtual PricingServiceResult PricingServiceResult { get; set; }

		public virtual string PricingServiceName { get; set; }

		public virtual long Performance { get; set; }

        public virtual decimal Qty { get; set; }
	}
}
