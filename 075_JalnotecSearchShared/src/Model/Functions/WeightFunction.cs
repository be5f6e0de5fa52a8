/*
 * Holds score-function data with the same six properties as FieldValueFactorFunction but no
 * equality override, so instances compare by reference.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model.Functions
{
    public class WeightFunction : ISearchScoreFunction
    {
        public SearchQuery Filter { get; set; }

        public double Weight { get; set; }

        public SearchQuery Query { get; set; }

        public IEnumerable<ISearchFunction> Functions { get; set; }

        public string Field { get; set; }

        public FunctionBoostMode BoostMode { get; set; }
    }
}
