namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    /// <summary>
    /// Orders states by Name by default, or by the caller's Sort string parsed by
    /// System.Linq.Dynamic.Core when it names only State's sortable properties.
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
            // Runs before ExecuteQuery at Order 800 so the database does the ordering. Any other
            // sort text falls back to Name, as a blank one does.
            result.StateQuery = parameter.Sort.IsBlank() || !IsSortOnStateProperties(parameter.Sort) ? result.StateQuery.OrderBy(o => o.Name) : result.StateQuery.OrderBy(parameter.Sort);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Accepts text such as "Abbreviation desc, Name". Each comma-separated clause must be a
        /// State property of a value or text type, optionally followed by one direction word. Both
        /// parts are case-insensitive.
        /// </summary>
        private static bool IsSortOnStateProperties(string sort)
        {
            var properties = typeof(State).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string)).ToList();
            foreach (var clause in sort.Split(','))
            {
                // A null separator array splits on any whitespace; an empty clause fails the check.
                var parts = clause.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2 || !properties.Any(p => p.Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }

                if (parts.Length == 2 && !new[] { "ASC", "DESC", "ASCENDING", "DESCENDING" }.Any(d => d.Equals(parts[1], StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
