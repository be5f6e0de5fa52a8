/*
 * Orders the VMI location query by a sort string, by Name when none is given, and echoes the sort
 * used on the result.
 */
using System;
using System.Linq.Dynamic.Core;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{

    using Jalnotec.Core.Interfaces.Dependency;
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        public override int Order => 700;

        public override GetVmiLocationCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiLocationCollectionParameter parameter,
          GetVmiLocationCollectionResult result)
        {
            // The default is written back to the parameter, so later handlers that read
            // parameter.Sort see it as well.
            if (parameter.Sort.IsBlank())
                parameter.Sort = "Name";
            result.Sort = parameter.Sort;
            // Dynamic LINQ parses the string at run time, so a property name VmiLocation lacks
            // makes this call throw.
            result.VmiLocationQuery = result.VmiLocationQuery.OrderBy(parameter.Sort);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
