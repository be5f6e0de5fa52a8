/*
 * Input for the pipes that add a line to a cart; the string members start empty rather than null.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class AddCartLineParameter : PipeParameterBase
    {
        public string UnitOfMeasure { get; set; } = string.Empty;

        /// <summary>
        /// When set, GetCartLine returns it as is and CreateCartLine builds nothing.
        /// </summary>
        public OrderLine CartLine { get; set; }

        public CustomerOrder Cart { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// Null makes SetQtyOrdered leave the line's quantity as it is.
        /// </summary>
        public decimal? QtyOrdered { get; set; }

        public IList<CustomProperty> CustomProperties { get; set; }

        public string CostCode { get; set; } = string.Empty;

        public string Notes { get; set; } = string.Empty;

        /// <summary>
        /// Null or Guid.Empty means no bin for SetVmiBin.
        /// </summary>
        public Guid? VmiBinId { get; set; }
    }
}
