/*
 * Identifies one bin by its own id together with the id of its VMI location.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinParameter : BaseParameter
    {
        public Guid VmiLocationId { get; set; }

        public Guid VmiBinId { get; set; }
    }
}
