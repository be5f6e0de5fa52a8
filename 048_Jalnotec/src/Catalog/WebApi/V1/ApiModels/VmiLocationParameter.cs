/*
 * Identifies one VMI location by its id.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiLocationParameter : BaseParameter
    {
        public Guid VmiLocationId { get; set; }
    }
}
