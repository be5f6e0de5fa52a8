using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLines
{
    [DependencyName(nameof(RenumberCartLines))]
    public sealed class RenumberCartLines : IPipe<RemoveCartLinesParameter, RemoveCartLinesResult>
    {
        public int Order => 200;

        public RemoveCartLinesResult Execute(IUnitOfWork unitOfWork, RemoveCartLinesParameter parameter, RemoveCartLinesResult result)
        {
            // Nothing happens unless renumbering was asked for. An empty cart is also skipped,
            // which keeps Max from running on an empty list, where it would throw.
            if (!parameter.RenumberLines || !parameter.Cart.OrderLines.Any())
            {
                return result;
            }

            // This first save writes the earlier removals before any number is changed.
            unitOfWork.Save();
            var orderLines = parameter.Cart.OrderLines.OrderBy(ol => ol.Line).ToList();
            var maximumLine = orderLines.Max(x => x.Line) + 1;

            for (var i = 0; i < orderLines.Count; i++)
            {
                orderLines[i].Line = i + maximumLine;
            }

            unitOfWork.Save();
            orderLines = parameter.Cart.OrderLines.OrderBy(ol => ol.Line).ToList();
            for (var i = 0; i < orderLines.Count; i++)
            {
                orderLines[i].Line = i + 1;
            }

            unitOfWork.Save();

            return result;
        }
    }
}
