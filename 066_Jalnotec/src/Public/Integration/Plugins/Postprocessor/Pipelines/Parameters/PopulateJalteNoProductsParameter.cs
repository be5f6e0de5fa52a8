/*
 * Input for PostprocessorPipeline.PopulateJalteNoProducts: a public field of ERP numbers, left
 * null unless the caller sets it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters
{
    public class PopulateJalteNoProductsParameter : PipeParameterBase
    {
        public IList<string> ErpNumbers;
    }
}
