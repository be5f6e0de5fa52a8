/*
 * Orders the cart line query, either by a default rule or by a caller-supplied sort string checked
 * against OrderLine's properties. An invalid sort ends the chain with a ValueNotValid error.
 * Otherwise the ordered query moves on to paging and execution.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        public override int Order => 700;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            if (parameter.Sort.IsBlank())
            {
                result.CartLinesQuery = result.CartLinesQuery.OrderByDescending(o => o.Product.StyleParent != null ? o.Product.StyleParent.IsQuoteRequired : o.Product.IsQuoteRequired).ThenBy(o => o.Line);
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The first word must name a public property of OrderLine in any letter case, and any
            // remaining text must be a sort direction, so "Line desc" passes. Only the field name and
            // direction then go to the dynamic OrderBy.
            var sortFieldName = parameter.Sort.Split(' ')[0];
            // The direction is whatever follows the first word, trimmed: "Line desc" gives "desc",
            // while "Line desc x" gives "desc x" and fails the check below.
            var sortDirection = parameter.Sort.Substring(sortFieldName.Length).Trim();
            if (typeof(OrderLine).GetProperty(sortFieldName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public) == null
                || !(sortDirection.IsBlank() || new[] { "asc", "ascending", "desc", "descending" }.Contains(sortDirection, StringComparer.OrdinalIgnoreCase)))
            {
                return this.CreateErrorServiceResult(result, SubCode.ValueNotValid, string.Format(MessageProvider.Current.Field_Value_Invalid, "sort", sortFieldName));
            }

            // Trim drops the trailing space left when the direction is blank, so "Line" is passed
            // rather than "Line ".
            result.CartLinesQuery = result.CartLinesQuery.OrderBy((sortFieldName + " " + sortDirection).Trim());
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
