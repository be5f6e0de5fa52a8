namespace Jalnotec.Order.Services.Pipelines.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The orders whose lines to load; variant lines roll up to their parent product through
    /// ChildToParentsLookup when RollupVariantProductToParent is set.
    /// </summary>
    public class GetOrderLinesParameter : PipeParameterBase
    {
        public List<Guid> OrderIds { get; set; }

        public bool RollupVariantProductToParent { get; set; }

        public Dictionary<string, string> ChildToParentsLookup { get; set; }
    }
}
