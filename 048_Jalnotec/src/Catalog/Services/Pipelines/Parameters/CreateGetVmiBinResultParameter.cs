/*
 * Input for CreateGetVmiBinResult: a VmiBin plus two optional settings.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateGetVmiBinResultParameter : PipeParameterBase
    {
        /// <summary>
        /// Callers may pass only the bin; ExpandProduct then defaults to false and the order
        /// dictionary to null, so anything that reads the dictionary must allow for null.
        /// </summary>
        public CreateGetVmiBinResultParameter(VmiBin vmiBin, bool expandProduct = false, Dictionary<Guid, CustomerOrder> customerOrdersByOrderLines = null)
        {
            this.VmiBin = vmiBin;
            this.ExpandProduct = expandProduct;
            this.CustomerOrdersByOrderLines = customerOrdersByOrderLines;
        }

        public VmiBin VmiBin { get; set; }

        public bool ExpandProduct { get; set; }

        public Dictionary<Guid, CustomerOrder> CustomerOrdersByOrderLines { get; set; }
    }
}
