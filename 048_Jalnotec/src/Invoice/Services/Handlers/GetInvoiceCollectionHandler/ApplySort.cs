/*
 * Orders the invoice query by a caller-supplied sort string, using System.Linq.Dynamic.Core. When
 * that string is blank or fails validation, it falls back to InvoiceDate and then InvoiceNumber,
 * both descending, which puts the newest invoices first. IsSortOnInvoiceProperties checks the
 * string first, so only plain InvoiceHistory property names with an optional direction reach the
 * dynamic parser. There is no IsRealTime check, so stored and real-time queries are both sorted.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Dynamic = System.Linq.Dynamic.Core;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        public override int Order
        {
            get { return 1100; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            if (!parameter.Sort.IsBlank() && IsSortOnInvoiceProperties(parameter.Sort))
            {
                result.InvoicesQuery = Dynamic.DynamicQueryableExtensions.OrderBy(result.InvoicesQuery, parameter.Sort);
            }
            else
            {
                result.InvoicesQuery = Dynamic.DynamicQueryableExtensions.OrderBy(result.InvoicesQuery, "InvoiceDate DESC, InvoiceNumber DESC");
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns true only if every comma-separated clause has one or two tokens. The first must
        /// name a public instance property of InvoiceHistory, ignoring case; the optional second
        /// must be ASC, DESC, ASCENDING or DESCENDING. For example, "invoicedate desc,
        /// InvoiceNumber" passes, while "InvoiceDate DESC," fails because its empty last clause has
        /// zero tokens, and a dotted path fails because no property has that name.
        /// </summary>
        private static bool IsSortOnInvoiceProperties(string sort)
        {
            var properties = typeof(InvoiceHistory).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var clause in sort.Split(','))
            {
                // A null separator array splits on any whitespace, and dropping empty entries
                // keeps repeated spaces from creating extra tokens.
                var parts = clause.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2)
                {
                    return false;
                }

                if (!properties.Any(p => p.Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }

                if (parts.Length == 2
                    && !new[] { "ASC", "DESC", "ASCENDING", "DESCENDING" }.Any(d => d.Equals(parts[1], StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
