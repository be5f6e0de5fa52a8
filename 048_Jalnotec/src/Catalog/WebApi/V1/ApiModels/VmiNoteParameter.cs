/*
 * Identifies one note by its own id together with its bin and location ids.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiNoteParameter : BaseParameter
    {
        public Guid VmiLocationId { get; set; }
        
        public Guid VmiBinId { get; set; }

        public Guid VmiNoteId { get; set; }
    }
}
