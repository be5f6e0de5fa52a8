using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLine
{
	/// <summary>
	/// Pipe 200: renumbers remaining lines as 1..n in their current order.
	/// </summary>
	public sealed class RenumberCartLines : IPipe<RemoveCartLineParameter, RemoveCartLineResult>
	{
		public int Order => 200;

		public RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
		{
			// Skipped when renumbering is not requested or no lines remain.
			if (!parameter.RenumberLines || !parameter.Cart.OrderLines.Any())
			{
				return result;
			}

			var cartLines = parameter.Cart.OrderLines.OrderBy(ol => ol.Line).ToList();
			// Two passes avoid duplicate line numbers mid-save: first move lines above the current
			// maximum, e.g. lines 1,3,4 become 5,6,7, then 1,2,3.
			var highestLineValue = cartLines.Max(x => x.Line) + 1;
			for (var lineIndex = 0; lineIndex < cartLines.Count; lineIndex++)
			{
				cartLines[lineIndex].Line = lineIndex + highestLineValue;
			}

			unitOfWork.Save();

			cartLines = parameter.Cart.OrderLines.OrderBy(ol => ol.Line).ToList();
			for (var lineIndex = 0; lineIndex < cartLines.Count; lineIndex++)
			{
				cartLines[lineIndex].Line = lineIndex + 1;
			}

			unitOfWork.Save();

			return result;
		}
	}
}
