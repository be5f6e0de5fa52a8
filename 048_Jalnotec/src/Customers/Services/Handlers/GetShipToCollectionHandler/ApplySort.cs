/*
 * Orders the ship-to query by a caller-supplied Dynamic LINQ sort string. When that string is
 * blank or fails validation, it orders by CustomerSequence instead. The validator accepts only
 * property paths that exist on Customer, so an unknown name falls back to the default order and
 * never reaches OrderBy.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        public override int Order => 1000;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            // An invalid sort is not reported as an error. It quietly produces CustomerSequence
            // order.
            result.ShipToQuery = parameter.Sort.IsBlank() || !IsSortExpression(parameter.Sort) ? result.ShipToQuery.OrderBy(x => x.CustomerSequence) : result.ShipToQuery.OrderBy(parameter.Sort);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static bool IsSortExpression(string sort)
        {
            var directions = new[] { "asc", "ascending", "desc", "descending" };
            foreach (var clause in sort.Split(','))
            {
                // A null separator array splits on whitespace, so "City  desc" gives two parts. An
                // empty clause, such as the tail of "City,", gives none and fails.
                var parts = clause.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2)
                    return false;
                if (parts.Length == 2 && !directions.Contains(parts[1], StringComparer.OrdinalIgnoreCase))
                    return false;
                var type = typeof(Customer);
                // Dotted paths are walked one property at a time, ignoring case. A path like "A.B"
                // needs a public instance property A on Customer whose type has a public instance
                // property B.
                foreach (var name in parts[0].Split('.'))
                {
                    var property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (property == null)
                        return false;
                    type = property.PropertyType;
                }
            }
            return true;
        }
    }
}
