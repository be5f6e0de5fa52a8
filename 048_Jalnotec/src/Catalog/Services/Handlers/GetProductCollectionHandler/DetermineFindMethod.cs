/*
 * Sets the lookup flags on the result according to which id, name, ERP number or extended name
 * lists in the parameter are non-empty, marks a search lookup when none of them are, and then
 * passes control to the next handler.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("DetermineFindMethod")]
    public sealed class DetermineFindMethod : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get { return 600; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            result.LookupByIds = (parameter.ProductIds?.Count ?? 0) > 0;
            result.LookupByNames = (parameter.Names?.Count ?? 0) > 0;
            result.LookupByErpNumbers = (parameter.ErpNumbers?.Count ?? 0) > 0;
            result.LookupByExtendedNames = (parameter.ExtendedNames?.Count ?? 0) > 0;

            // Search is the fallback: with ProductIds null, Names empty and three ErpNumbers,
            // LookupByErpNumbers is true and FindWithSearch is false.
            result.FindWithSearch = !result.LookupByIds && !result.LookupByNames && !result.LookupByErpNumbers && !result.LookupByExtendedNames;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
