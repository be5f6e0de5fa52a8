using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateShippingCosts
{
	/// <summary>
	/// The carriers that may ship the order, as the obsolete shipping engine took them: the website's
	/// carriers (application setting "UseWebSiteCarriers") or the customer's, each enabled and allowed
	/// by its rules.
	/// </summary>
	public sealed class GetCarriers : IPipe<CalculateShippingCostsParameter, CalculateShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly IRulesEngine rulesEngine;

		public GetCarriers(IRulesEngine rulesEngine)
		{
			this.rulesEngine = rulesEngine;
		}

		public int Order => 100;

		public CalculateShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateShippingCostsParameter parameter, CalculateShippingCostsResult result)
		{
			var customerOrder = parameter.CustomerOrder;
			var applicationSettingRepository = unitOfWork.GetTypedRepository<IApplicationSettingRepository>();
			var carriers = applicationSettingRepository.GetOrCreateByName<bool>("UseWebSiteCarriers") ? customerOrder.Website.Carriers.ToList() : customerOrder.Customer.Carriers.ToList();
			var objects = new List<object> { customerOrder, customerOrder.Customer };
			result.Carriers = carriers.Where(o => o.Enable && this.rulesEngine.Execute(o, objects)).ToList();
			return result;
		}
	}
}
