/*
 * Input for the budget calendar collection request, optionally narrowed to one fiscal year.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Parameters
{
    public class GetBudgetCalendarCollectionParameter : ParameterBase
    {
        public int? FiscalYear { get; set; }
    }
}
