/*
 * Orders the payment profile query. With no sort given, it uses a fixed default order; otherwise
 * it uses a caller-supplied property name with an optional direction, checked against
 * UserPaymentProfile before being handed to Dynamic LINQ.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountPaymentProfileCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 800;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            if (parameter.Sort.IsBlank())
            {
                // Default profiles come first, because true sorts after false and descending puts
                // it on top. Then profiles with a description come before those without, followed
                // by ordering on description, card type and masked card number.
                result.UserPaymentProfilesQuery = result.UserPaymentProfilesQuery
                    .OrderByDescending(o => o.IsDefault)
                    .ThenBy(o => o.Description == string.Empty)
                    .ThenBy(o => o.Description)
                    .ThenBy(o => o.CardType)
                    .ThenBy(o => o.MaskedCardNumber);

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The first word must be a property name and may only be followed by a sort direction;
            // for example "Description desc" checks the property
            // Description, and the full string, direction included, is then passed to Dynamic
            // LINQ.
            var sortBy = parameter.Sort.Split(' ')[0];

            // The property check is case-insensitive and covers public properties only. For
            // example, "cardtype" matches CardType, while a leading space makes sortBy empty and
            // fails here.
            if (typeof(UserPaymentProfile).GetProperty(sortBy, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance) == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.InvalidEnumValue, string.Format(MessageProvider.Current.Field_Value_Invalid, "sort", sortBy));
            }

            var sortParts = parameter.Sort.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Rejects more than two words or an unknown direction. For example, "Description desc"
            // passes, while "Description down" and "Description desc x" fail. Extra spaces between
            // the words are tolerated because empty entries are removed.
            if (sortParts.Length > 2 || (sortParts.Length == 2 && !new[] { "asc", "desc", "ascending", "descending" }.Contains(sortParts[1], StringComparer.OrdinalIgnoreCase)))
            {
                return this.CreateErrorServiceResult(result, SubCode.InvalidEnumValue, string.Format(MessageProvider.Current.Field_Value_Invalid, "sort", parameter.Sort));
            }

            // This line is reached only after both checks, so OrderBy receives a known property
            // plus at most one direction keyword.
            result.UserPaymentProfilesQuery = result.UserPaymentProfilesQuery.OrderBy(parameter.Sort);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
