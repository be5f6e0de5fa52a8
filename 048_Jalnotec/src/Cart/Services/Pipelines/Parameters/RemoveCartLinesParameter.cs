/*
 * Pipeline input for removing a list of lines from a cart, with a flag for renumbering the
 * remaining lines.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    public class RemoveCartLinesParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }

        public IList<OrderLine> CartLines { get; set; }

        public bool RenumberLines { get; set; }
    }
}
