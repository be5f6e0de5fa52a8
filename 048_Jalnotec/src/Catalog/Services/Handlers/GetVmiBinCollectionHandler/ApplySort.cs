/*
 * Orders the VMI bin query by parameter.Sort before it is paged and run. Two special sort keys
 * order by values from other tables: the bill-to customer's product name and the order number of
 * the bin's last order line. Any other sort text is checked against VmiBin's properties, falls
 * back to BinNumber if the check fails, and is then applied through Dynamic LINQ. Only the sort
 * expression is added here, and the query is not executed.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            // A blank sort defaults to BinNumber, and the default is written back to
            // parameter.Sort.
            if (parameter.Sort.IsBlank())
            {
                parameter.Sort = "BinNumber";
            }

            // Only the exact key, alone or followed by a single space and DESC, matches, ignoring
            // case. Descending is detected by length: 25 characters against 20 for
            // product.customerName.
            if (parameter.Sort.EqualsIgnoreCase("product.customerName") || parameter.Sort.EqualsIgnoreCase("product.customerName DESC"))
            {
                var billToId = SiteContext.Current.BillTo.Id;
                var descending = parameter.Sort.Length > "product.customerName".Length;
                var customerProductQuery = unitOfWork.GetRepository<CustomerProduct>().GetTableAsNoTracking();
                // Keys each bin by the name in the first CustomerProduct row for its product and
                // the current bill-to. The subquery is composed into the same query rather than
                // run here.
                System.Linq.Expressions.Expression<Func<VmiBin, string>> selector =
                    vmiBin => customerProductQuery.FirstOrDefault(x => x.ProductId == vmiBin.ProductId && x.CustomerId == billToId).Name;

                result.VmiBinQuery = descending ? result.VmiBinQuery.OrderByDescending(selector) : result.VmiBinQuery.OrderBy(selector);
            }
            else if (parameter.Sort.EqualsIgnoreCase("lastOrderLineId") || parameter.Sort.EqualsIgnoreCase("lastOrderLineId DESC"))
            {
                var descending = parameter.Sort.Length > "lastOrderLineId".Length;
                var orderLineQuery = unitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking();
                // The key is the ERP order number joined to the order number of the order that
                // owns the bin's LastOrderLineId.
                System.Linq.Expressions.Expression<Func<VmiBin, string>> selector =
                    vmiBin => orderLineQuery
                        .Where(o => o.Id == vmiBin.LastOrderLineId)
                        .Select(o => o.CustomerOrder.ErpOrderNumber + o.CustomerOrder.OrderNumber)
                        .FirstOrDefault();

                result.VmiBinQuery = descending ? result.VmiBinQuery.OrderByDescending(selector) : result.VmiBinQuery.OrderBy(selector);
            }
            else
            {
                // Text that fails IsPropertySort is replaced by BinNumber, and only this branch
                // records the sort used on result.Sort.
                if (!IsPropertySort(parameter.Sort))
                {
                    parameter.Sort = "BinNumber";
                }

                result.Sort = parameter.Sort;
                result.VmiBinQuery = result.VmiBinQuery.OrderBy(parameter.Sort);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns true only when every comma-separated clause is a VmiBin property path followed
        /// by at most one direction word. For example, binNumber desc passes, BinNumber up fails on
        /// the direction, and the empty clause left by a trailing comma fails.
        /// </summary>
        private static bool IsPropertySort(string sort)
        {
            foreach (var clause in sort.Split(','))
            {
                var parts = clause.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2)
                {
                    return false;
                }

                if (parts.Length == 2
                    && !parts[1].EqualsIgnoreCase("ASC") && !parts[1].EqualsIgnoreCase("DESC")
                    && !parts[1].EqualsIgnoreCase("ascending") && !parts[1].EqualsIgnoreCase("descending"))
                {
                    return false;
                }

                var type = typeof(VmiBin);
                foreach (var name in parts[0].Split('.'))
                {
                    // Names match case-insensitively, and each dotted segment is looked up on the
                    // type of the previous property.
                    var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null)
                    {
                        return false;
                    }

                    type = property.PropertyType;
                }
            }

            return true;
        }
    }
}
