/*
 * Orders the VMI count query by a sort string, newest CreatedOn first when none is given, and
 * echoes the sort used on the result.
 */
using System;
using System.Linq.Dynamic.Core;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        public override int Order => 900;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            // The default is written back to the parameter, so later handlers that read
            // parameter.Sort see it too.
            if (parameter.Sort.IsBlank())
                parameter.Sort = "CreatedOn DESC";
            result.Sort = parameter.Sort;
            // Dynamic LINQ parses this string at run time, so a property name the entity lacks
            // makes the call throw. This ordering replaces the ordering by creator set during
            // filtering.
            result.VmiCountQuery = result.VmiCountQuery.OrderBy(parameter.Sort);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
