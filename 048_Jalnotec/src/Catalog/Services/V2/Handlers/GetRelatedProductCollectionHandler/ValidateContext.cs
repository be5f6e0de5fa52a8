/*
 * Rejects a related product request whose relationship is blank or is not one of the
 * ProductRelationship system list values. It has the lowest Order value of the related-product
 * handlers shown.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetRelatedProductCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext
        : HandlerBase<GetRelatedProductCollectionParameter, GetRelatedProductCollectionResult>
    {
        public override int Order => 500;

        public override GetRelatedProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetRelatedProductCollectionParameter parameter,
            GetRelatedProductCollectionResult result)
        {
            // The names are loaded even when the relationship is blank, because both error
            // messages list them. They are lowercased so the check ignores case, which means the
            // message also shows them in lowercase.
            var validSystemListValueNames = unitOfWork.GetRepository<SystemListValue>().GetTableAsNoTracking()
                .Where(o => o.SystemList.Name == "ProductRelationship").Select(o => o.Name)
                .ToList().Select(o => o.ToLowerInvariant()).ToHashSet();

            if (parameter.Relationship.IsBlank())
            {
                return this.CreateErrorServiceResult(result, SubCode.BadRequest, "You must specify a relationship, valid values are " + string.Join(",", validSystemListValueNames));
            }

            // Example: a stored name Accessories and a requested ACCESSORIES both become
            // accessories, so the request passes.
            if (!validSystemListValueNames.Contains(parameter.Relationship.ToLowerInvariant()))
            {
                return this.CreateErrorServiceResult(result, SubCode.BadRequest, "Invalid relationship " + parameter.Relationship + " specified, valid values are " + string.Join(",", validSystemListValueNames));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
