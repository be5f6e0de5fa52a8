/*
 * Replaces StyledChildren with a new list that leaves out every child whose id is in
 * RestrictedStyledChildrenIds. Its Order of 400 falls after GetRestrictedStyledChildrenIds (300),
 * which fills those ids, and before the inventory and pricing pipes that read StyledChildren.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class FilterOutRestrictedChildren : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        public int Order => 400;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            result.StyledChildren = result.StyledChildren
                .Where(o => !result.RestrictedStyledChildrenIds.Contains(o.Id))
                .ToList();

            return result;
        }
    }
}
