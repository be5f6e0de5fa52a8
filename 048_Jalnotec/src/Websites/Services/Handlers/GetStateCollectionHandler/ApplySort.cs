namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    /// <summary>
    /// Orders states by Name by default, or by the caller's Sort string parsed by
    /// System.Linq.Dynamic.Core.
    /// </summary>
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order
        {
            get { return 700; }
        }

        public override GetStateCollectionResult Execute(IUnitOfWork unitOfWork, GetStateCollectionParameter parameter, GetStateCollectionResult result)
        {
            // Runs before ExecuteQuery at Order 800 so the database does the ordering.
            result.StateQuery = parameter.Sort.IsBlank() ? result.StateQuery.OrderBy(o => o.Name) : result.StateQuery.OrderBy(parameter.Sort);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
