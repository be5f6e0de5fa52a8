/*
 * Narrows the bill-to query to a single id when one is given and, for a non-blank filter text, to
 * bill-tos where any of nine text fields contains that text; when both are given, both conditions
 * apply together.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 900;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            if (parameter.BillToId.HasValue)
            {
                result.BillToQuery = result.BillToQuery.Where(o => o.Id == parameter.BillToId.Value);
            }

            // A null, empty or whitespace-only filter applies no text match, which leaves only the
            // id filter if there is one.
            if (string.IsNullOrWhiteSpace(parameter.Filter))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A match in any one field is enough; for example, BillToId 5 with filter Main keeps
            // bill-to 5 only if a field such as City or Address1 contains Main. Whether letter
            // case matters is left to the query provider.
            result.BillToQuery = result.BillToQuery.Where(b =>
                    b.CustomerNumber.Contains(parameter.Filter)
                    || b.ErpNumber.Contains(parameter.Filter)
                    || b.CompanyName.Contains(parameter.Filter)
                    || b.FirstName.Contains(parameter.Filter)
                    || b.LastName.Contains(parameter.Filter)
                    || b.Address1.Contains(parameter.Filter)
                    || b.Address2.Contains(parameter.Filter)
                    || b.City.Contains(parameter.Filter)
                    || b.PostalCode.Contains(parameter.Filter));

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
