/*
 * Routes customer bill-to, ship-to and salesperson-id requests into the pipeline system. Each
 * method passes its parameter and a newly created, empty result object to the injected pipe
 * assembly factory. The factory's ExecutePipeline call, typed by that parameter and result pair,
 * runs the matching pipeline and returns the result. The instance keeps no per-call state; its
 * only field is the factory, which is set once in the constructor.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline
{
	/// <summary>
	/// Every method has the same shape. Adding a lookup therefore means adding a parameter class, a
	/// result class that derives from PipeResultBase, and a method here that calls ExecutePipeline
	/// with that pair.
	/// </summary>
	public sealed class CustomerRepositoryPipeline :
		ICustomerRepositoryPipeline,
		Core.Interfaces.Dependency.ISingletonLifetime
	{
		// Fields
		readonly IPipeAssemblyFactory pipeAssemblyFactory;

		// Constructors
		public CustomerRepositoryPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
			=> this.pipeAssemblyFactory = pipeAssemblyFactory;

		// Methods
		public GetAssignedBillTosResult GetAssignedBillTos(GetAssignedBillTosParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetAssignedBillTosParameter, GetAssignedBillTosResult>(parameter, new GetAssignedBillTosResult());

		public GetAvailableBillTosResult GetAvailableBillTos(GetAvailableBillTosParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetAvailableBillTosParameter, GetAvailableBillTosResult>(parameter, new GetAvailableBillTosResult());

		/// <summary>
		/// Returns a count rather than a query. The count holds int's default of zero unless the
		/// pipeline sets it.
		/// </summary>
		public GetAvailableBillToCountResult GetAvailableBillToCount(GetAvailableBillToCountParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetAvailableBillToCountParameter, GetAvailableBillToCountResult>(parameter, new GetAvailableBillToCountResult());

		public GetAssignedShipTosResult GetAssignedShipTos(GetAssignedShipTosParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetAssignedShipTosParameter, GetAssignedShipTosResult>(parameter, new GetAssignedShipTosResult());

		public GetAvailableShipTosResult GetAvailableShipTos(GetAvailableShipTosParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetAvailableShipTosParameter, GetAvailableShipTosResult>(parameter, new GetAvailableShipTosResult());

		public GetAvailableShipToCountResult GetAvailableShipToCount(GetAvailableShipToCountParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetAvailableShipToCountParameter, GetAvailableShipToCountResult>(parameter, new GetAvailableShipToCountResult());

		public GetSalespersonIdsResult GetSalespersonIds(GetSalespersonIdsParameter parameter)
			=> pipeAssemblyFactory.ExecutePipeline<GetSalespersonIdsParameter, GetSalespersonIdsResult>(parameter, new GetSalespersonIdsResult());
	}
}
