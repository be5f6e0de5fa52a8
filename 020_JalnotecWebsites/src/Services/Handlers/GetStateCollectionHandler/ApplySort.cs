/*
 * Orders the state query, either by Name or by a caller-supplied sort string that is checked
 * against State's public properties and rewritten before being passed to the dynamic LINQ OrderBy.
 * NormalizeSort turns the caller text into a canonical clause list, and any malformed part makes
 * the whole sort fall back to Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using System.Linq.Dynamic.Core;

namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order => 700;

        public override GetStateCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetStateCollectionParameter parameter,
          GetStateCollectionResult result)
        {
            // A blank sort, or one that NormalizeSort rejects with null, falls back to ordering by
            // Name.
            var sort = parameter.Sort.IsBlank() ? null : NormalizeSort(parameter.Sort);
            result.StateQuery = sort == null ? result.StateQuery.OrderBy(o => o.Name) : result.StateQuery.OrderBy(sort);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string NormalizeSort(string sort)
        {
            var clauses = new List<string>();
            // Clauses are comma-separated. Within each clause, whitespace separates the property
            // path from an optional direction, and a clause with more than two tokens is rejected.
            foreach (var part in sort.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var tokens = part.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2)
                    return null;

                var type = typeof(State);
                var path = new List<string>();
                // Each dot-separated segment is resolved case-insensitively on the current type,
                // then the walk continues into that property's type. Declared names replace the
                // caller's spelling, so "name desc, id" becomes "Name desc, Id asc".
                foreach (var segment in tokens[0].Split('.'))
                {
                    var property = type.GetProperty(segment, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null)
                        return null;
                    path.Add(property.Name);
                    type = property.PropertyType;
                }

                var direction = "asc";
                if (tokens.Length == 2)
                {
                    var value = tokens[1].ToLowerInvariant();
                    // Only asc, ascending, desc and descending are accepted, in any case. When no
                    // direction is given, asc is used.
                    if (value == "desc" || value == "descending")
                        direction = "desc";
                    else if (value != "asc" && value != "ascending")
                        return null;
                }

                clauses.Add(string.Join(".", path) + " " + direction);
            }

            return clauses.Count == 0 ? null : string.Join(", ", clauses);
        }
    }
}
